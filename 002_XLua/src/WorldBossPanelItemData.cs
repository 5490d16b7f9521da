/*
 * Drives one entry in the world boss list from a WorldBossDB record and its monster definition:
 * name, required level, PK badge, head sprite and a refresh indicator. The nIsRefresh argument
 * picks the indicator. 0 shows the ready tip and red point, 1 runs a per-frame countdown coroutine
 * that ends on the ready tip, and -1 hides both. SetWorldBossData stops any earlier countdown
 * first, so at most one coroutine writes fresh_lbl. Selection scales the entry with a DOTween
 * animation, and a click broadcasts the item itself through MsgDispatch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class WorldBossPanelItemData : MonoBehaviour
{
    public GameObject select_go;
    public GameObject attention_go;
    public UISprite bossHead_spr;
    public UILabel name_lbl;
    public UILabel level_lbl;
    public UILabel fresh_lbl;
    public UISprite stateTip_spr;
    public GameObject redPoint_go;

    public WorldBossDB mDB;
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
    Coroutine countdown;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetWorldBossData(WorldBossDB sorldBossDB,int  freshTime,int nIsRefresh,int lastTime,int index)
    {
        // A reused entry may still be counting down for earlier data, and without this two
        // coroutines would overwrite the same label.
        if (countdown != null)
        {
            StopCoroutine(countdown);
        }
        mDB = sorldBossDB;
        // If the record or its monster definition is missing, only the old countdown is stopped
        // and the rest of the display keeps its previous values.
        if (mDB != null)
        {
            SetState(mDB._pk);
            mMondefDB = JsonDB.Get_mondefDB(mDB._boss_id);
            if (mMondefDB != null)
            {
                name_lbl.text = mMondefDB._name;
                int openLevel = mMondefDB._lvl;
                // ConpareLevel is true when the player level is at least openLevel; at level 50
                // against 50 the text is shown in the green markup.
                if (ConpareLevel(Global.mInterClient.mMainCharacter.mLevel, openLevel))
                {
                    level_lbl.text = string.Format("[2FFD06]{0}[-]", Global.GetTotalLevelString(openLevel));
                }
                else
                {
                    level_lbl.text = ColorFormatHelper.GetEnoughColorHex(false, false) + Global.GetTotalLevelString(openLevel) + "[-]";
                }
                // Values other than 0, 1 and -1 leave the refresh label and red point as they
                // were.
                if (nIsRefresh ==0)
                {
                    GameObjectExpand.AFShow(fresh_lbl.gameObject);
                    fresh_lbl.text = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");


                    GameObjectExpand.AFShow(redPoint_go);
                }
                else if (nIsRefresh == 1)
                {
                    // The coroutine measures elapsed time against historyTime, so it must be set
                    // before the countdown starts.
                    historyTime = System.DateTime.Now;
                    GameObjectExpand.AFHide(redPoint_go);
                    GameObjectExpand.AFShow(fresh_lbl.gameObject);
                    if (this != null)
                    {
                        // Unity cannot start a coroutine on an inactive GameObject. In that case
                        // no countdown runs and the label keeps its old text.
                        if(gameObject.activeInHierarchy)
                        countdown =StartCoroutine(Countdown(freshTime - lastTime));
                    }
                }
                else if (nIsRefresh == -1)
                {
                    GameObjectExpand.AFHide(fresh_lbl.gameObject);
                    GameObjectExpand.AFHide(redPoint_go);
                }
                // An icon value of -1 falls back to a default head sprite; any other value is
                // appended to the "Big_head_Boss_" prefix.
                if (mDB._boss_icon != -1)
                {
                    bossHead_spr.spriteName = StringHelper.BuildString("Big_head_Boss_", mDB._boss_icon);
                }
                else
                {
                    bossHead_spr.spriteName = "head_Boss01";
                }

                // Head sprites can differ in size, so the widget is resized to the new sprite.
                bossHead_spr.MakePixelPerfect();
            }
        }
    }

    private void SetState(int pk_state)
    {
        // 1 and 2 select two different badge sprites; values other than 0, 1 and 2 leave the badge
        // untouched.
        switch (pk_state)
        {
            case 0:
                GameObjectExpand.AFHide(stateTip_spr.gameObject);
                break;
            case 1:
                GameObjectExpand.AFShow(stateTip_spr.gameObject);
                stateTip_spr.spriteName = "img_zyPK";
                stateTip_spr.MakePixelPerfect();
                break;
            case 2:
                GameObjectExpand.AFShow(stateTip_spr.gameObject);
                stateTip_spr.spriteName = "img_kfPK";
                stateTip_spr.MakePixelPerfect();
                break;
            default:
                break;
        }
    }

    bool ConpareLevel(int playerLevel, int openLevel)
    {
        if (playerLevel < openLevel)
        {
            return false;
        }
        return true;
    }

    public void SetAttentionState(bool isShow)
    {
        if (isShow)
        {
            GameObjectExpand.AFShow(attention_go);
            // The refresh label sits at x = 23 while the attention marker is shown and at x = 3
            // when it is hidden.
            TransformExpand.AFSetX(fresh_lbl.transform, 23);
        }
        else
        {
            GameObjectExpand.AFHide(attention_go);
            TransformExpand.AFSetX(fresh_lbl.transform, 3);
        }
    }

    public void ClickItem()
    {
        // Listeners receive this entry as the message payload and can read mDB from it.
        MsgDispatch.SendMsg("WorldBossPanelItemData_ClickItem", this);
    }

    public void SetSelectState(bool state)
    {
        // Returning early avoids restarting the scale tween when the state does not change.
        if(isSelect == state)
        {
            return;
        }

        isSelect = state;
        if (state)
        {
            GameObjectExpand.AFShow(select_go);
            // Selected entries grow to 1.1 times their size over 0.2 seconds; deselecting returns
            // them to 1.0.
            transform.DOScale(1.1f, 0.2f);
        }
        else
        {
            GameObjectExpand.AFHide(select_go);
            transform.DOScale(1.0f, 0.2f);
        }
    }

    IEnumerator Countdown(int mtime)
    {
        // The ready tip is fetched once, before the loop, and shown when the time runs out.
        string mdddd = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");

        while (true)
        {
            // Elapsed whole seconds are recomputed from the wall clock on every pass rather than
            // counted in frames, so a slow frame rate does not make the timer drift.
            currentTime = System.DateTime.Now;
            ts = currentTime - historyTime;
            downtime = ts.Days * 24 * 60 * 60;   //days转换成秒
            downtime = downtime + ts.Hours * 60 * 60;    //hours转换成秒
            downtime = downtime + ts.Minutes * 60;       //minutes转换成秒
            downtime = downtime + ts.Seconds;            //把剩余的秒数添加进来
            downtime = System.Math.Min(downtime, mtime);

            // Elapsed is capped at mtime, so a negative or already exceeded mtime, or a late
            // frame, still reaches zero and shows the ready tip.
            if (mtime >= downtime)
            {
                lefttime = mtime - downtime;   //剩余的秒级时间

                // For example, lefttime 3725 gives hh 1, min 2, sec 5 and shows "01:02:05", while
                // 125 gives hh 0 and shows "02:05".
                min = lefttime % 3600 / 60;           //剩余分钟
                hh = lefttime / 3600;               //剩余小时
                sec = lefttime % 60;                  //剩余秒

                if (lefttime <= 0)
                {
                    fresh_lbl.text =mdddd;
                    break;
                }
                else
                {
                    // Each part is padded to two digits; hours of 100 or more still print in full.
                    if (hh<10)
                    {
                        displayhour = "0" + hh.ToString();
                    }
                    else
                    {
                        displayhour =hh.ToString();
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

                    if (hh == 0)
                    {
 
                        fresh_lbl.text =StringHelper.BuildString(displaymin, ":", displaysec);
                    }
                    else
                    {
                        fresh_lbl.text = StringHelper.BuildString(displayhour, ":", displaymin, ":", displaysec); ;
                    }

                }
            }

            // The loop waits one frame, so the label is rewritten every frame even though its text
            // changes only once a second.
            yield return null;
        }
    }
}
