/*
 * Drives one boss entry in a list. SetSecretBossData fills the name, a level coloured against the
 * main character's level, a PK state tag, the head icon and a refresh area picked by nIsRefresh.
 * For refresh state 1 it stamps historyTime and starts the Countdown coroutine, which recounts
 * wall-clock time every frame until zero. It always stops any running countdown first, so a reused
 * item never runs two. SetSelectState shows the frame and scales the item, and ClickItem
 * broadcasts the item itself through MsgDispatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class SupremeBossPanelItemData: MonoBehaviour
{
    public GameObject select_go; //点击关注选择框
    public GameObject attention_go;    //关注红点
    public UISprite bossHead_spr;    //boss头像
    public UILabel name_lbl;        //名字
    public UILabel level_lbl;       //等级
    public UILabel fresh_lbl;        //刷新倒计时
    public UISprite stateTip_spr;    //Boss状态
    public GameObject redPoint_go;    //红点

    [HideInInspector] public supreme_bossDB mDB = null;
    [HideInInspector] public mondefDB mMondefDB = null;
    
    /// <summary>
    /// Holds the last applied selection so SetSelectState can ignore calls that would not change
    /// it.
    /// </summary>
    private bool isSelect = false;
    /// <summary>
    /// Start instant of the countdown; Countdown measures elapsed time from it.
    /// </summary>
    private DateTime historyTime;
    private DateTime currentTime;
    private System.TimeSpan ts;
    private int downtime;
    private int lefttime;
    private int hh;
    private int min;
    private int sec;
    private string displayhour;
    private string displaymin;
    private string displaysec;
    /// <summary>
    /// Handle of the running Countdown, kept so the next SetSecretBossData call can stop it.
    /// </summary>
    private Coroutine countdown;
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetSecretBossData(supreme_bossDB secretBossDB,int freshTime,int nIsRefresh, int lastTime,int index)
    {
        // Stopping first matters when the same item is filled again, otherwise an old countdown
        // would keep overwriting fresh_lbl.
        if (countdown != null)
        {
            StopCoroutine(countdown);
        }
        mDB = secretBossDB;
        if (mDB != null)
        {
            //state==0没有任何标签状态
            SetState(mDB._pk);
            // If no monster definition is found, only the PK tag is updated; labels, refresh area
            // and icon keep what they showed before.
            mMondefDB = JsonDB.Get_mondefDB(mDB._boss_def_id);
            if (mMondefDB!=null)
            {
                name_lbl.text = mMondefDB._name;
                int level = mMondefDB._lvl;
                // Equal levels count as enough: player 80 against boss 80 gives the green colour,
                // player 79 gives GetEnoughColorHex(false).
                if (ConpareLevel(Global.mInterClient.mMainCharacter.mLevel, level))
                {
                    level_lbl.text = "[10D210FF]" + Global.GetTotalLevelString(level, true) + "[-]";
                }
                else
                {
                    level_lbl.text = ColorFormatHelper.GetEnoughColorHex(false) + Global.GetTotalLevelString(level, true) + "[-]";
                }
                // Only 0, 1 and -1 are handled; any other value leaves the refresh label and red
                // point as they were.
                if (nIsRefresh == 0)
                {//未刷新，显示提示
                    GameObjectExpand.AFShow(fresh_lbl.gameObject);
                    fresh_lbl.text = Global.GetTip("C_S_B_P_I_D_11590", new object[] { "38FB14" });
                    GameObjectExpand.AFShow(redPoint_go);
                }
                else if (nIsRefresh == 1)
                {
                    // Must be set before the coroutine starts, since Countdown reads it on its
                    // first pass.
                    historyTime = System.DateTime.Now;
                    GameObjectExpand.AFHide(redPoint_go);
                    GameObjectExpand.AFShow(fresh_lbl.gameObject);
                    // Coroutines can only start on an active object; if the item is inactive, no
                    // countdown runs and fresh_lbl keeps its previous text.
                    if (this != null && gameObject.activeInHierarchy)
                    {
                        // The seconds to count down are freshTime minus lastTime, e.g. 600 - 150
                        // gives 450.
                        countdown = StartCoroutine(Countdown(freshTime- lastTime));
                    }
                }
                else if (nIsRefresh == -1)
                {
                    GameObjectExpand.AFHide(fresh_lbl.gameObject);
                    GameObjectExpand.AFHide(redPoint_go);
                }
                // An empty icon id or "-1" falls through to the default head sprite.
                if (!String.IsNullOrEmpty(mDB._boss_icon) && !mDB._boss_icon.Equals("-1"))
                {
                    bossHead_spr.spriteName = StringHelper.BuildString("Big_head_Boss_",mDB._boss_icon);
                    // Falls back to the default head when the atlas has no sprite under the built
                    // name.
                    if (bossHead_spr.GetAtlasSprite() == null)
                    {
                        bossHead_spr.spriteName = "img_bosstx";
                    }
                }
                else
                {
                    bossHead_spr.spriteName = "img_bosstx";
                }
                bossHead_spr.MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// 0 hides the tag, 1 and 2 show their own sprite; any other value leaves the tag unchanged.
    /// </summary>
    private void SetState(int pk_state)
    {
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

    /// <summary>
    /// True when playerLevel is at least openLevel.
    /// </summary>
    private bool ConpareLevel(int playerLevel, int openLevel)
    {
        if (playerLevel < openLevel) { return false; }
        return true;
    }
    public void SetAttentionState(bool isShow)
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
        MsgDispatch.SendMsg("SupremeBossPanelItemData_ClickItem",this);
    }

    /// <summary>
    /// The equality guard keeps repeated calls from restarting the tween; on select, the scroll
    /// view is reset only after the 0.1 s scale-up completes, so it measures the enlarged item.
    /// </summary>
    public void SetSelectState(bool state, UIScrollView sv = null)
    {
        if (this.isSelect == state)
        {
            return;
        }

        this.isSelect = state;
        if (state)
        {
            GameObjectExpand.AFShow(this.select_go);
            transform.DOScale(1.1f, 0.1f).OnComplete(() =>
            {
                if (sv != null)
                {
                    sv.ResetPosition();
                }
            });
        }
        else
        {
            GameObjectExpand.AFHide(this.select_go);
            transform.DOScale(1f, 0.1f);
        }
    }

    IEnumerator Countdown(int mtime)
    {
        // The tip is built once and written when the count reaches zero.
        string tip = Global.GetTip("C_S_B_P_I_D_11590", new object[] { "38FB14" });
        while(true)
        {
            currentTime = System.DateTime.Now;
            ts = currentTime - historyTime;
            // Total whole seconds from the TimeSpan parts, milliseconds dropped: 1 day 2 h 3 min 4
            // s gives 86400 + 7200 + 180 + 4 = 93784.
            downtime = ts.Days * 24 * 60 * 60;
            downtime += ts.Hours * 60 * 60;
            downtime += ts.Minutes * 60;
            downtime += ts.Seconds;
            downtime = Math.Min(downtime, mtime);
            // Elapsed is capped at mtime, so a negative or already used up mtime, or a late frame,
            // still reaches zero and shows the refreshed tip.
            if (mtime >= downtime)
            {
                lefttime = mtime - downtime;
                // Example: lefttime 3725 gives hh 1, min 2, sec 5 and shows "01:02:05"; lefttime
                // 125 gives hh 0 and shows "02:05".
                min = (lefttime % 3600) / 60;
                hh = lefttime / 3600;
                sec = lefttime % 60;
                // At zero the tip replaces the time and the loop exits, ending the coroutine.
                if (lefttime <= 0)
                {
                    fresh_lbl.text = tip;
                    break;
                }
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
                if (hh == 0)
                {
                    fresh_lbl.text = StringHelper.BuildString(displaymin,":",displaysec);
                }
                else
                {
                    fresh_lbl.text = StringHelper.BuildString(displayhour, ":", displaymin, ":", displaysec);
                }
            }
            // One update per rendered frame.
            yield return null;
        }
    }
}
