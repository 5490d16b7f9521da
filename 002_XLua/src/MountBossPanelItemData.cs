/*
 * Fills one boss entry in a list with its name, a level tinted by whether the main character meets
 * it, a refresh status, a head icon and a double-drop marker. SetMountBossData populates
 * everything and, when the boss is still respawning, starts the Countdown coroutine, which
 * rewrites the refresh label every frame until the time runs out. Selection shows a highlight and
 * tweens the item's scale, and a click is broadcast through MsgDispatch with the item itself as
 * the payload.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using AllaNor;

public class MountBossPanelItemData : MonoBehaviour
{
    public GameObject select_go;
    public GameObject attention_go;
    public UISprite bossHead_spr;
    public UILabel name_lbl;
    public UILabel level_lbl;
    public UILabel fresh_lbl;
    public UISprite stateTip_spr;
    public GameObject redPoint_go;
    public GameObject doubleDrop_go;

    public SelfCommonBossCfgDB mDB;
    public mondefDB mMondefDB;

    private bool isSelect;
    private System.DateTime historyTime;
    private System.DateTime currentTime;
    private System.TimeSpan ts;
    private int downtime;

    private int lefttime;
    private int hh;
    private int min;
    private int sec;
    private string displayhour;
    private string displaymin;
    private string displaysec;

    private Coroutine countdown;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// nIsRefresh picks the refresh display: 0 shows the ready text, 1 counts down nReliveTime
    /// minus lastTime seconds starting from now, and any other value hides both the label and the
    /// red point.
    /// </summary>
    public void SetMountBossData(SelfCommonBossCfgDB mountBossDB, int nReliveTime, int nIsRefresh,int nDouble,int lastTime,int index)
    {
        // A reused item could otherwise run two coroutines that both write fresh_lbl.
        if (countdown != null)
        {
            StopCoroutine(countdown);
        }

        this.mDB = mountBossDB;
        // If either config lookup returns null, every widget keeps whatever it showed before.
        if (mDB != null)
        {
            this.mMondefDB = JsonDB.Get_mondefDB(mDB._bossId);
            if (mMondefDB != null)
            {
                name_lbl.text = mMondefDB._name;
                int level = mMondefDB._lvl;

                bool isEnough = ConpareLevel(Global.mInterClient.mMainCharacter.mLevel,level);
                string color ="";
                if (isEnough)
                {
                    color = "[0EFF43]";
                }
                else
                {
                    color = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, true);
                }

                level_lbl.text = StringHelper.BuildString(color,Global.GetTotalLevelString(level),Global.GetTip("G_10437"));

                switch (nIsRefresh)
                {
                    case 0:
                        GameObjectExpand.AFShow(fresh_lbl.gameObject);
                        fresh_lbl.text = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");
                        // A negative _levelLimit hides the red point, whatever the player's level.
                        if (mDB._levelLimit >= 0)
                        {
                            bool isCan = ConpareLevel(Global.mInterClient.mMainCharacter.mLevel,mDB._levelLimit);
                            redPoint_go.SetActive(isCan);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(redPoint_go);
                        }
                        break;
                    case 1:
                        // Countdown measures elapsed time against this value, so it must be set
                        // before the coroutine starts.
                        this.historyTime = System.DateTime.Now;
                        GameObjectExpand.AFHide(redPoint_go);
                        // StartCoroutine needs an active object, so an inactive item gets an empty
                        // label and no countdown.
                        if (this != null && this.gameObject.activeInHierarchy)
                        {
                            GameObjectExpand.AFShow(fresh_lbl.gameObject);
                            // For example, nReliveTime 300 and lastTime 120 give a countdown of
                            // 180 seconds.
                            countdown = StartCoroutine(Countdown(nReliveTime-lastTime));

                        }
                        else
                        {
                            fresh_lbl.text = "";
                        }
                        break;
                    default:
                        GameObjectExpand.AFHide(fresh_lbl.gameObject);
                        GameObjectExpand.AFHide(redPoint_go);
                        break;
                }

                // -1 means no icon is configured; a generated name that the atlas does not contain
                // also falls back to the default head sprite.
                if (mDB._boss_icon != -1)
                {
                    bossHead_spr.spriteName = StringHelper.BuildString("Big_head_Boss_", mDB._boss_icon);
                    if (bossHead_spr.GetAtlasSprite() == null)
                    {
                        bossHead_spr.spriteName = "img_bosstx";
                    }
                }
                else
                {
                    bossHead_spr.spriteName = "img_bosstx";
                }

                // Resizes the sprite to the native size of whichever image was chosen.
                bossHead_spr.MakePixelPerfect();

                if (nDouble > 0)
                {
                    GameObjectExpand.AFShow(doubleDrop_go);
                }
                else
                {
                    GameObjectExpand.AFHide(doubleDrop_go);
                }

            }

        }
    }

    public void SetAttentionState( bool isShow)
    {
        if (isShow)
        {
            GameObjectExpand.AFShow(attention_go);
        }
        else
        {
            GameObjectExpand.AFHide(attention_go);
        }
    }

    public void ClickItem()
    {
        MsgDispatch.SendMsg("MountBossPanelItemData_ClickItem", this);
    }

    public void SetSelectState(bool state)
    {
        // Returning early avoids restarting the scale tween when the state has not changed.
        if (isSelect == state)
        {
            return;
        }
        this.isSelect = state;
        if (state)
        {
            GameObjectExpand.AFShow(select_go);
            // Tweens the scale to 1.1 over 0.2 seconds; deselecting tweens it back to 1.0.
            this.transform.DOScale(1.1f, 0.2f);
        }
        else
        {
            GameObjectExpand.AFHide(select_go);
            this.transform.DOScale(1.0f, 0.2f);
        }
    }

    /// <summary>
    /// Equal levels count as met: it returns false only when playerLevel is below openLevel.
    /// </summary>
    private bool ConpareLevel(int playerLevel, int openLevel)
    {
        if (playerLevel < openLevel)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Runs once per frame, recomputes the whole seconds elapsed since historyTime and shows mtime
    /// minus that value, so the display follows wall-clock time rather than counting frames.
    /// </summary>
    IEnumerator Countdown(int mtime)
    {

        string formatEnoughTime = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");

        while (true)
        {
            currentTime = System.DateTime.Now;
            ts = currentTime - historyTime;
            // Summing the days, hours, minutes and seconds parts gives the elapsed time in whole
            // seconds, with fractions dropped.
            downtime = ts.Days * 86400;
            downtime += ts.Hours * 3600;
            downtime += ts.Minutes * 60;
            downtime += ts.Seconds;
            // Once more time has elapsed than mtime, the else branch shows the ready text and ends
            // the coroutine.
            if (mtime >= downtime)
            {
                lefttime = mtime - downtime;
                // Example: lefttime 3725 gives hh 1, min 2, sec 5 and displays "01:02:05";
                // lefttime 125 gives hh 0 and displays "02:05".
                min = lefttime % 3600 / 60;
                hh = lefttime / 3600;
                sec = lefttime % 60;
                if (lefttime <= 0)
                {
                    fresh_lbl.text = formatEnoughTime;
                    yield break;
                }
                else
                {

                    // Each field is padded to two digits, so 5 shows as "05".
                    if (hh < 10)
                    {
                        displayhour = "0" + hh.ToString();
                    }
                    else
                    {
                        displayhour = hh.ToString();
                    }

                    if (min < 10)
                    {
                        displaymin = "0" + min.ToString();
                    }
                    else
                    {
                        displaymin = min.ToString();
                    }

                    if (sec < 10)
                    {
                        displaysec = "0" + sec.ToString();
                    }
                    else
                    {
                        displaysec = sec.ToString();
                    }

                    string green = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4), "]");
                    // The hour field is left out while less than an hour remains.
                    if (hh == 0)
                    {
                        fresh_lbl.text = StringHelper.BuildString(displaymin, ":", displaysec);
                    }
                    else
                    {
                        fresh_lbl.text = StringHelper.BuildString(displayhour, ":", displaymin, ":", displaysec);
                    }

                }

            }
            else
            {
                fresh_lbl.text = formatEnoughTime;
                yield break;
            }

            // Waits one frame before recomputing.
            yield return null;
        }

    }

}
