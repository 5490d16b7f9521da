/*
 * Turns holding this button into repeated clicks on a RotaryButton and runs that button's cooldown
 * fill. OnPress sets or clears the hold state, and while it is held Update calls ClickHander every
 * 0.2 seconds. Separately, whenever the RotaryButton's mCDBegin flag is set, Update adds time to
 * its mCurCDTime and sets the fill to the ratio over mCDTime. Once the fill reaches 1, it resets
 * the fill to zero and clears the flag.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class AttactButton : MonoBehaviour
{
    public RotaryContrillerView rotaryContrillers;
    public RotaryButton rotaryButton;

    float time;
    bool isDesIcon = false;
    bool DownMode = false;
    void OnClick()
    {
        rotaryButton.ClickHander();
    }

    /// <summary>
    /// Cooldown length in seconds: with 10, a mCurCDTime of 2.5 gives a fill of 0.25.
    /// </summary>
    float mCDTime = 10;
    void Update()
    {
        if (DownMode)
        {
            // Unscaled time makes the timing follow real time, so slow motion or fast-forward
            // does not change the repeat rate or cooldown.
            time += Time.unscaledDeltaTime;

            // The first repeated click comes 0.2 s after the press, because OnPress only sets the
            // flag and the timer starts from zero.
            if (time >= 0.2f)
            {
                rotaryButton.ClickHander();
                time = 0;
            }
        }
        if (rotaryButton.mCDBegin)
        {
            rotaryButton.mCurCDTime += Time.unscaledDeltaTime;
            rotaryButton.SetCDFillAMount(rotaryButton.mCurCDTime / mCDTime);
            if (rotaryButton.spriteCD.fillAmount >= 1)
            {
                rotaryButton.SetCDFillAMount(0);
                rotaryButton.mCDBegin = false;
            }
        }
    }

    /// <summary>
    /// Called with true on press and false on release. Release zeroes the timer, so the next hold
    /// starts counting again.
    /// </summary>
    void OnPress(bool IsDown)
    {
        if (IsDown)
        {
            DownMode = true;
        }
        else
        {
            if (isDesIcon)
            {
                int id = rotaryButton.ButtonID;
                Vector3 v3 = rotaryButton.Maskbg.transform.position;
                rotaryButton.SetButton(0, 0, true);
            }
            isDesIcon = false;
            time = 0;
            DownMode = false;

        }
    }

    void Tab_Click(int type)
    {
        Global.PlayTabSound();
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.TAB_TARGET, type);
    }

    void Drag()
    {
        Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastEventPosition);
        Vector3 screenV3 = ray.origin;
        screenV3.z = -1;
    }
}
