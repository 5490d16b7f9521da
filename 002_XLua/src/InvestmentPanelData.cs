/*
 * Drives a fund-activity panel. Init turns an icon id into an activity and asks the Lua side for
 * its info. Replies arrive through the eOpenCommonWindow listener that Awake registers and
 * OnDestroy removes. A full info message rebuilds the award rows and the countdown, and change
 * messages then update one reward or the invest button in place. The last full message is cached
 * in panelMsg, so later changes are written into it, re-sorted with ComparedReward and mirrored
 * onto the pooled award rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using XLua;
using GameActivity;
using UnityEngine;
using DG.Tweening;
using ObnoRio;
using AllaNor;
using System.IO;
using System.Linq;
public class InvestmentPanelData : CustomBehavior
{
    public UILabel timer_lbl;
    public UIScrollView btn_sv;
    public UIGrid btn_grid;
    public UISprite eff_spr;
    public Transform effectParent_tf;
    public UIScrollView awardItem_sv;
    public UIGrid awardItem_grid;
    public UISprite investBtn_spr;
    public UITexture desp_tex;
    public GameObject btnItem_go;
    public GameObject awardItem_go;
    public UILabel btnName_lbl;
    /// <summary>
    /// Pool of award rows. Rows are reused by position, and surplus rows are hidden rather than
    /// destroyed.
    /// </summary>
    private List<InvestmentAwardItemData> mAwardItemList = new List<InvestmentAwardItemData>();
    private Dictionary<int, string> mTexStrDic = new Dictionary<int, string>();
    private Dictionary<int, string> mReqLuaMsgDic = new Dictionary<int, string>();
    /// <summary>
    /// Last full panel message. It stays null until the first eNotifyWindowInfo arrives, and
    /// UpdateActiveChange takes a different path while it is null.
    /// </summary>
    private NotifyPanelInfo panelMsg;
    private IconPic curIconPic;
    /// <summary>
    /// Seconds left on the countdown; RefreshTime decrements it.
    /// </summary>
    private int time;
    /// <summary>
    /// Handle of the running countdown, kept so it can be stopped before a new one starts.
    /// </summary>
    private Coroutine co;

    void Awake()
    {
        MsgDispatch.AddListener((int)UIMsgID.eOpenCommonWindow, CommonLuaMsg); //注册系统消息接收
    }

    // Use this for initialization
    void Start()
    {
        LoadEffect();
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)UIMsgID.eOpenCommonWindow, CommonLuaMsg); //取消注册系统消息接收
    }

    /// <summary>
    /// 新手活动背光特效
    /// </summary>
    private void LoadEffect()
    {
        Global.LoadEffect("chengzhangjijin_effect", eff_spr);

        UIEffectParam effectParam = new UIEffectParam();
        effectParam.effectName = "effect_firstrecharge_ellipse";
        effectParam.parentTf = effectParent_tf;
        effectParam.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        UIEffectManager.Instance.LoadUIEffect(effectParam);
    }

    /// <summary>
    /// Expects a boxed int icon id, otherwise the unboxing cast throws. The icon is looked up in
    /// mSubIcons first, then in each dictionary of iconEnterIdDic, stopping at the first hit.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
            return;

        int iconId = (int)param;
        LoggerHelper.Debug("基金活动==iconid-->" + iconId.ToString());
        // Stays 0 when the icon is not found. In that case no request is sent, and curIconPic
        // keeps whatever value it had before.
        int actType = 0;
        if (Global.mInterClient.mSubIcons.ContainsKey(iconId))
        {
            LoggerHelper.Debug("基金活动==iconid-->==111==" + iconId.ToString());
            curIconPic = Global.mInterClient.mSubIcons[iconId];
            actType = curIconPic.nActType;
        }
        else
        {
            foreach (var dic in Global.mInterClient.iconEnterIdDic.Values)
            {
                if (dic.ContainsKey(iconId))
                {
                    curIconPic = dic[iconId];
                    actType = curIconPic.nActType;
                    LoggerHelper.Debug("基金活动==iconid-->222==" + iconId.ToString());
                    break;
                }
            }
        }

        LoggerHelper.Debug("基金活动==actId-->" + actType.ToString());
        if (actType > 0)
        {
            // The reply comes back later through CommonLuaMsg.
            Global.mInterClient.LuaMsg("GameActivity", (int)enLuaPanelTalkID.eReqActivityInfo, actType.ToString());
        }
    }

    /// <summary>
    /// 点击投资按钮
    /// </summary>
    public void ClickInvestBtn()
    {

        // Nothing happens until Init has resolved an icon.
        if (curIconPic != null)
        {
            // Two icon ids open other flows instead of sending the click. Every other activity
            // sends a button click with sub id 0, the same sub id that UpdatePanelInfo reads to
            // show or hide this button.
            if (curIconPic.nID == 20096)
            {
                SystemOpenUtil.OpenPanel((int)SysOpenType.InvestmentPower, null);
            }
            else if (curIconPic.nID == 20144)
            {
                GameSdkManager._instance.SDK_Pay((int)SdkMonthly.JuBaoPen);
            }
            else
            {
                C2S_ButtonClick msg = new C2S_ButtonClick();
                msg.nActType = curIconPic.nActType;
                msg.nSubID = 0;
                Global.SendLuaMsg<C2S_ButtonClick>("GameActivity", (int)enLuaPanelTalkID.eButtonClick, msg);
            }
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    public void Close()
    {
        UIManager.GetInstance().Close("investmentpanel");
    }

    /// <summary>
    /// 显示帮助文字
    /// </summary>
    public void ShowHelp()
    {
        Global.ShowHelp((int)enHelp.FundActivity);
    }

    /// <summary>
    /// Runs for every eOpenCommonWindow message but acts only on window id 61 with a non-null
    /// stream. The payload must be a dictionary holding boxed ints under windowid and talkid, or
    /// the casts throw.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> MSG = (Dictionary<object, object>)param;

        int nWindowID = (int)MSG["windowid"];
        int nTalkID = (int)MSG["talkid"];
        Stream msgData = (Stream)MSG["msg"];

        if (msgData != null && nWindowID == 61)
        {
            switch (nTalkID)
            {
                case (int)GameActivity.enLuaPanelTalkID.eNotifyWindowInfo:
                    {
                        LoggerHelper.Debug("基金活动==111");
                        panelMsg = Global.ProtoDeserialize<NotifyPanelInfo>(msgData);
                        // The button label is set from the new message before the award list is
                        // rebuilt.
                        btnName_lbl.text = panelMsg.nInfo.coinString;

                        UpdatePanelInfo();

                    }
                    break;

                case (int)GameActivity.enLuaPanelTalkID.eNotifyActivityChange:
                    LoggerHelper.Debug("基金活动==222");
                    NotifyActivityChange changeInfo = Global.ProtoDeserialize<NotifyActivityChange>(msgData);
                    UpdateActiveChange(changeInfo);
                    break;
            }
        }
    }

    /// <summary>
    /// Rebuilds the award rows from panelMsg. Rewards are sorted first. The entry with sub id 0
    /// only toggles the invest button, and every other entry fills the next pooled row, creating
    /// one when the pool runs out. For example, with 5 pooled rows and 3 rewards, rows 0 to 2 are
    /// refilled in order and rows 3 and 4 are hidden.
    /// </summary>
    private void UpdatePanelInfo()
    {
        if (panelMsg != null)
        {
            // Count of rows filled so far. It is also the sibling index each row receives, so row
            // order follows the sorted order.
            int j = 0;
            List<NotifyRewardInfo> rankInfoList = panelMsg.rewardInfo;
            // Sorts the cached list in place, so panelMsg.rewardInfo keeps this order when later
            // change messages use it.
            rankInfoList.Sort(ComparedReward);

            for (int i = 0; i < rankInfoList.Count; i++)
            {
                NotifyRewardInfo info = rankInfoList[i];
                if (info.changeInfo != null)
                {
                    if (info.changeInfo.nSubID == 0)
                    {
                        // State 15 shows the invest button, and any other state hides it.
                        if (info.changeInfo.nState == 15)
                        {
                            { investBtn_spr.gameObject.AFShow(); }                           
                        }
                        else
                        {
                            investBtn_spr.gameObject.AFHide();
                        }
                    }
                    else
                    {
                        // A reused row may have been hidden by an earlier, shorter list, so it is
                        // shown again.
                        if (j < mAwardItemList.Count)
                            mAwardItemList[j].gameObject.AFShow();
                        else
                        {
                            var item = Global.AddWidget<InvestmentAwardItemData>(awardItem_grid.transform, awardItem_go);
                            mAwardItemList.Add(item);
                        }

                        mAwardItemList[j].name = curIconPic.nActType.ToString();
                        mAwardItemList[j].InitData(info);
                        mAwardItemList[j].transform.SetSiblingIndex(j);
                        ++j;
                    }                 
                }              
            }

            // Rows beyond the filled count belong to no reward this time and are hidden.
            if (j < mAwardItemList.Count)
            {
                for (int index = j; index < mAwardItemList.Count; index++)
                {
                    mAwardItemList[index].gameObject.AFHide();
                }
            }
            awardItem_grid.Reposition();
            awardItem_sv.ResetPosition();
            time = panelMsg.nInfo.nLeftTime;
            // Stops the countdown from an earlier message, so only one coroutine decrements time.
            if (co != null)
            {
                StopCoroutine(co);
                co = null;
            }

            co = StartCoroutine(RefreshTime());
        }
    }

    /// <summary>
    /// Applies a single state change. The AWARDBTN sub id only toggles the invest button, using the
    /// same state-15 rule as UpdatePanelInfo. Any other sub id updates the matching cached reward,
    /// re-sorts the list and moves every row to its new position.
    /// </summary>
    void UpdateActiveChange(NotifyActivityChange change)
    {
        if (change.nSubID == (int)GameActivity.enActSubID.AWARDBTN)
        {
            if (change.nState == 15)
            { investBtn_spr.gameObject.AFShow(); }
            else
            {
                investBtn_spr.gameObject.AFHide();
            }
        }
        else  
        {
            if (panelMsg != null)
            {
                List<GameActivity.NotifyRewardInfo> listInfo = panelMsg.rewardInfo;
                for (int i = 0; i < listInfo.Count; i++)
                {
                    // Only the first reward with the changed sub id is updated. If none matches,
                    // the list is just re-sorted.
                    if (listInfo[i].changeInfo.nSubID == change.nSubID)
                    {
                        listInfo[i].changeInfo.nState = change.nState;
                        break;
                    }
                }
                listInfo.Sort(ComparedReward);

                int j = 0;
                // For each sorted reward, finds the row showing the same sub id and gives it the
                // next sibling index. Only the changed row has its button refreshed.
                for (int i = 0; i < listInfo.Count; i++)
                {
                    for (int index = 0; index < mAwardItemList.Count; index++)
                    {
                        GameActivity.NotifyRewardInfo itemInfo = mAwardItemList[index].GetInfo();
                        if (itemInfo != null && itemInfo.changeInfo.nSubID == listInfo[i].changeInfo.nSubID)
                        {
                            mAwardItemList[index].transform.SetSiblingIndex(j);
                            ++j;
                            if (itemInfo.changeInfo.nSubID == change.nSubID)
                            {
                                mAwardItemList[index].RefreshBtn(change);
                            }
                        }
                    }
                }

                awardItem_grid.Reposition();
                awardItem_sv.ResetPosition();
            }
            else
            {
                // With no cached panel message, every row is passed the change.
                for (int index = 0; index < mAwardItemList.Count; index++)
                {
                    mAwardItemList[index].RefreshBtn(change);
                }
            }
        }
    }

    /// <summary>
    /// Orders rewards by the state rank from ChangeStateNum, then by ascending sub id. A reward
    /// with null changeInfo comes after one that has it, because false sorts before true. For
    /// example, ECAN_GET, ERECEIVED and an unlisted state rank 0, 3 and 2, so the claimable reward
    /// comes first and the received one last.
    /// </summary>
    private int ComparedReward(NotifyRewardInfo left, NotifyRewardInfo right)
    {
        int result = 0;
        if (left.changeInfo == null || right.changeInfo == null)
        {
            return (left.changeInfo == null).CompareTo(right.changeInfo == null);
        }
        int leftState = ChangeStateNum(left.changeInfo.nState);
        int rightState = ChangeStateNum(right.changeInfo.nState);
        result = leftState.CompareTo(rightState);
        if (result == 0)
        {
            result = left.changeInfo.nSubID.CompareTo(right.changeInfo.nSubID);
        }
        return result;
    }

    /// <summary>
    /// The award states that ChangeStateNum puts in order. Nothing in the client gives
    /// their numbers, so they keep declaration order.
    /// </summary>
    enum ButtonState
    {
        ECAN_GET,
        EFINISH,
        ERECEIVED,
    }

    /// <summary>
    /// Maps a raw state to a sort rank: ECAN_GET gives 0, EFINISH 1, ERECEIVED 3 and any other
    /// value 2. Unknown states therefore sit between finished and received rewards.
    /// </summary>
    private int ChangeStateNum(int state)
    {
        switch (state)
        {
            case (int)ButtonState.ECAN_GET: return 0;
            case (int)ButtonState.EFINISH: return 1;
            case (int)ButtonState.ERECEIVED: return 3;
            default: return 2;
        }
    }

    /// <summary>
    /// 刷新时间
    /// </summary>
    /// <returns></returns>
    IEnumerator RefreshTime()
    {
        // Shows the remaining time, waits one cached interval, then counts down. A nLeftTime of 0
        // or less skips the loop entirely and leaves the label as it was.
        while (time > 0)
        {
            timer_lbl.text = Global.GetTip("ActivityCountTime", TimeFormatHelper.TimeToString(time));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
