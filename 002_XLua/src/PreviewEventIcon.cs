/*
 * Shows a countdown label for a BigEvent icon and hides the icon's GameObject when the time runs
 * out. Init stores the event info and starts the CountTime coroutine, stopping any countdown it
 * started before. SetIcon and OnClick act on the stored info's nUIID, where only 1017 has a sprite
 * and a panel to open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PreviewEventIcon : MonoBehaviour
{
    public UISprite ICON;
    public UILabel TimeLabel;

    private BigEvent.BigEventCountDown iconinfo;

    /// <summary>
    /// Handle to the running countdown, kept so Init can stop it before starting another.
    /// </summary>
    private Coroutine count;

    public void Init(BigEvent.BigEventCountDown info)
    {
        // Exceptions in these methods are caught and dropped, so a failure leaves the icon as it
        // was.
        try
        {
            if (info == null)
            {
                SetActiveFalse();
                return;
            }
            iconinfo = info;

            if (count != null)
            {
                StopCoroutine(count);
            }
            // The label colour is reset each time Init starts a countdown.
            TimeLabel.color = new Color(0, 1, 0.039215688f);
            count = StartCoroutine(CountTime(info.nCountDown));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Ticks once per real-time second, so the time scale does not slow it. Example: 3725 gives 1 h
    /// 2 min 5 s and shows 01:02:05. 125 shows 02:05, because hours are dropped when zero, and
    /// hours of 10 or more are shown without padding.
    /// </summary>
    IEnumerator CountTime(int mTime)
    {
        while (true)
        {
            if (mTime <= 0)
            {
                SetActiveFalse();
                yield break;
            }

            int Hour = mTime / 3600;
            int Min = (mTime % 3600) / 60;
            int Sec = mTime % 60;
            string strHour = Hour > 9 ? (Hour) + ":" : Hour > 0 ? "0" + (Hour) + ":" : "";
            string strMin = Min > 9 ? (Min) + ":" : "0" + (Min) + ":";
            string strSec = Sec > 9 ? (Sec).ToString() : "0" + (Sec).ToString();
            TimeLabel.text = strHour + strMin + strSec;

            yield return new WaitForSecondsRealtime(1f);

            // A value of 1 is shown for one second before the icon hides, so the label never shows
            // zero.
            if (--mTime <= 0)
            {
                SetActiveFalse();
                yield break;
            }
        }

    }

    void SetActiveFalse()
    {
        try
        {
            if (gameObject.activeSelf)
                gameObject.SetActive(false);
        }
        catch
        {
        }
    }

    void SetIcon()
    {
        try
        {
            // Only nUIID 1017 gets a sprite. Any other id is logged and gets the sprite name null.
            if (iconinfo.nUIID == 1017)// 战盟战争
            {
                ICON.spriteName = "2";
            }
            else
            {
                LoggerHelper.Error("Set Icon! UID = " + iconinfo.nUIID);
                ICON.spriteName = "null";
            }

            ICON.MakePixelPerfect();
        }
        catch
        {
        }
    }

    void OnClick()
    {
        try
        {
            // Only nUIID 1017 opens a panel. Other ids are just logged.
            if (iconinfo.nUIID == 1017)// 战盟战争
            {
                UIManager.GetInstance().Open("guildwarpanel");
            }
            else
            {
                LoggerHelper.Error("Icon Clicked! UID = " + iconinfo.nUIID);
            }
        }
        catch
        {
        }
    }
}
