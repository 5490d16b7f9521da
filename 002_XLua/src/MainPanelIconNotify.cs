/*
 * Drives the main screen's notification icons (mail, friends, team, trade, red packets, marriage,
 * summons, bag-full warnings, big events and others), all kept under one UIGrid, and shows or
 * hides each one in response to MsgDispatch messages and player clicks. Awake registers every
 * handler, and most handlers end by calling IconStateChange. IconStateChange delays a grid
 * Reposition by 0.1 seconds and then broadcasts how many icons are active. Server packets for
 * several systems arrive through CommonLuaMsg, which routes on window id and talk id and
 * deserializes the payload. Timed icons close through coroutines or the per-frame summon countdown
 * in Update, and bag checks are batched through one coroutine handle that OnEnable resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using InterMsg;
using Summon;
using LogicLibrary;
using DataLibrary;
using GuildDomainWar;
using RedPacket;
using System.IO;
using FlowerSystem;

using UnityEngine;
using Country;
using MarrySystem;
using LitJson;
using guildpack;
using AllaNor;

/// <summary>
/// Unity component that owns the icon state. ReSetAll hides every child of otherGrid, and the
/// layout and the active-icon count only see icons parented there.
/// </summary>
public class MainPanelIconNotify : MonoBehaviour
{
    /// <summary>
    /// Container for the icons. ReSetAll hides all its children, Reposition lays out the active
    /// ones, GetActivityNum counts them, and big-event icons are cloned into it.
    /// </summary>
    public UIGrid otherGrid;

    #region 邮件
    /// <summary>
    /// Shows the unread mail count; UpdateEmailTips writes it even when the mail icon stays hidden.
    /// </summary>
    public UILabel mEmailCount;
    #endregion

    #region 提示红包图标
    public GameObject PetDeadIcon;
    // 宠物死亡按钮
    public UISprite PetDeadFillSprite;
    public UILabel PetDeadTimeLabel;
    // 邮件按钮
    public GameObject mEmailIcon;
    //系统活动红包
    public GameObject SystemActiRedPacket;
    //世界红包
    public GameObject WorldRedPacket;
    public GameObject RedPacket;

    //国家红包
    public GameObject ActivityRedPacket;

    // 好友按钮
    public GameObject FriendIcon;

    //私聊按钮
    public GameObject mPrivateMessageIcon;

    //救援
    public GameObject mHelpOther;

    //挂机提醒
    public GameObject mGuaji;
    /// <summary>
    /// Set to true by OnEnterGameOver when a character of level 60 or above enters the game, just
    /// before the offline-minutes request is sent.
    /// </summary>
    private bool isFirstLoginToShowGuaJi = false;
    #endregion

    //花语提示图标
    public GameObject mFlowerNotify;
    //求婚提示图标
    public GameObject mMarryProposeNotify;
    //婚礼提示图标
    public GameObject mMarryWeddingNotify;
    /// <summary>
    /// Handle of the wedding-icon auto-close coroutine, kept so a newer wedding notice or a return
    /// to login can stop the older timer.
    /// </summary>
    private Coroutine marryWeddingNotifyCoroutine;
    //收矿提示图标
    public GameObject ShouKuangBT;
    //组队邀请/组队入队申请
    public GameObject mTeamIcon;
    //交易邀请
    public GameObject mTransactionIcon;
    //下载按钮
    public GameObject DownloadBT;
    //材料红点
    public GameObject mBreakDownIcon;
    //帮派养猪
    public GameObject mGuildRaisePigNotify;
    //帮派秘境
    public GameObject mGuildMiJingNotify;
    //帮派争霸
    public GameObject mGuildDomainWar;
    //击杀记录
    public GameObject mKillRecord;
    //取消双坐骑
    public GameObject mCancelDoubleMountBtn;
    //15天公告
    public GameObject mFifteenDayNoticeBtn;
    //仙境入口
    public GameObject mFairylandBtn;
    //GM入口
    public GameObject mGmBtn;
    //一键暗雷组队
    public GameObject mSingleBtn;
    //国战结盟
    public GameObject mAllyNationBtn;
    //加入帮派
    public GameObject mJoinGuild;
    //大事件
    public GameObject mBigNewBtn;
    //资源找回
    public GameObject mResLookingBtn;
    //帮派入战提醒
    public GameObject mGuildInvite;
    //帮派召集令1-4
    public GameObject mGuildCallTipBtn1;
    public GameObject mGuildCallTipBtn2;
    public GameObject mGuildCallTipBtn3;
    public GameObject mGuildCallTipBtn4;

    /// <summary>
    /// Last non-null payload passed to ShowPrivateMessageIcon. OpenPrivatePanel forwards it to
    /// panel 1282, so the panel opens on the most recent chat that raised the icon.
    /// </summary>
    private object mPrivateChatParam;

    /// <summary>
    /// List handed to the dialog box or the S_C_GM_CHAT message by OnClickGMBtn, then cleared in
    /// the same call.
    /// </summary>
    [HideInInspector]
    public List<object> mGMChatParam = new List<object>();
    /// <summary>
    /// Selects which list OpenTeamInvitor opens: 0 after a group invite, 1 after a join request, -1
    /// when the icon is hidden and nothing is pending.
    /// </summary>
    public int TeamTipType = -1;
    /// <summary>
    /// Static, so one list is shared by all instances; ColseFriendTipOrNot hides the friend icon
    /// only when it is empty.
    /// </summary>
    public static List<Dictionary<object, object>> FriendApplys = new List<Dictionary<object, object>>();
    // 隐藏gm按钮
    int isHideGm = 1;
    /// <summary>
    /// Remaining seconds shown by FreshDeadTime, which takes one off per call.
    /// </summary>
    private int SlaveDeadTime;
    [HideInInspector]
    public bool showEmail;
    private int fifteenNoticeDay;
    //正在进行中的大事件图标
    public Dictionary<int, GameObject> bigNewItemDic = new Dictionary<int, GameObject>();
    //加入帮派处理句柄
    private System.Action joinGuildFun;
    //协程句柄
    private Coroutine corDelayCloseHelpOtherIcon; 
    /// <summary>
    /// Divisor used by FreshDeadFill: each call removes 1/time of the fill.
    /// </summary>
    private int time;

    /// <summary>
    /// Builds the bag-check tables once, since Dictionary.Add throws on a second build, then resets
    /// the icons and subscribes every handler. Listeners go last, so no message is handled before
    /// the tables and the grid state exist.
    /// </summary>
    void Awake()
    {
        InitCheckBagFullFuncDic();

        ReSetAll();

        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, OnBackLogin);
        MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, OnBackLogin);
        MsgDispatch.AddListener(LocalMsgType.LITTLECHATSIZECHANGE, ChatSizeChange);
        MsgDispatch.AddListener(LocalMsgType.PRIVATEMESSAGE, ShowPrivateMessageIcon);
        MsgDispatch.AddListener(LocalMsgType.UPDATE_EMAIL_NUM, UpdateEmailTips);
        MsgDispatch.AddListener(LocalMsgType.UPDATE_FRIEND_TIP, ColseFriendTipOrNot);
        MsgDispatch.AddListener("MarrySystemLogic_SET_PROPOSE_STATUS", SET_PLAYER_PROPOSE_INFO_MINE);
        MsgDispatch.AddListener(LocalMsgType.UPDATE_MARRY_PROPOSE_NOTIFY, UpdateMarryProposeNotifyIconStatus);
        // Numeric message ids are bound straight to handlers. Each handler casts its param to the
        // exact type it expects, so a sender must box the same types.
        MsgDispatch.AddListener(904, S_C_Be_Invite_Group);
        MsgDispatch.AddListener(920, S_C_Someone_Want_To_Join_Group);
        MsgDispatch.AddListener(983, FriendNode);
        MsgDispatch.AddListener(198, cNotifySlaveState);
        MsgDispatch.AddListener(219, CommonLuaMsg);
        MsgDispatch.AddListener(609, ProcessGuildChat);
        MsgDispatch.AddListener(608, ProcessGuildChat);
        MsgDispatch.AddListener(629, ProcessCountryChat);
        MsgDispatch.AddListener(628, ProcessCountryChat);
        MsgDispatch.AddListener(1000003, cNotifyItemChange);
        MsgDispatch.AddListener(LocalMsgType.ENTER_GAME_OVER, OnEnterGameOver);
        MsgDispatch.AddListener("GamePanelController_btnDownLoad", IconStateChange);
        MsgDispatch.AddListener("Msg_S_C_Notify_Kill_Record", ShowKillRecordIcon);
        MsgDispatch.AddListener(LocalMsgType.IF_SHOW_FIFTEENDAYNOTIC_BTN, ShowFifteenDayNoticeBtn);
        MsgDispatch.AddListener(LocalMsgType.IF_SHOW_FAIRYLAND_BTN, UpdateFairylandBtn);
        MsgDispatch.AddListener(625, ShowGMBtnIcon);
        MsgDispatch.AddListener("Msg_S_C_GM_HIDE", HideGMBtnIcon);
        MsgDispatch.AddListener(LocalMsgType.SHOW_SINGLE_BTN, ShowSingleBtnIcon);
        MsgDispatch.AddListener("TeamIconIsShow", IsShowTeamIcon);
        MsgDispatch.AddListener("Guild_DomainBeginIcon", IsShowDomainWarIcon);
        MsgDispatch.AddListener("Nation_HaveAlly", ChangeShowAllyBtn);
        MsgDispatch.AddListener(LocalMsgType.UPDATEBIGNEWSMLLLICON, OnBigNewChangeState);
        MsgDispatch.AddListener(LocalMsgType.CLOSEBIGNEW, OnCloseBigNewEvent);
        // 加入帮派按钮
        MsgDispatch.AddListener("JoinGuildBtnChange", JoinGuildBtnChange);
    }


    /// <summary>
    /// Unity stops a component's coroutines when its GameObject is deactivated, so a non-null
    /// checkFourSysEquipNumCor here means a bag check was cut off. Clearing the handle lets
    /// RefreshBreakDownIcon start a fresh one; if it stayed set, no later item change could refresh
    /// the breakdown icons.
    /// </summary>
    void OnEnable()
    {
        if (checkFourSysEquipNumCor != null)
        {
            checkFourSysEquipNumCor = null;
            RefreshBreakDownIcon(null);
        }
        // Icon visibility may have changed while disabled, so a reposition is scheduled on every
        // enable.
        IconStateChange();
    }

    // Update is called once per frame
    void Update()
    {
        // Advances the four summon countdowns once per frame.
        UpdateGuildCallTipTimer();
    }

    /// <summary>
    /// Entry point for message 219. param must be a Dictionary&lt;object, object&gt; holding boxed
    /// int "windowid" and "talkid" and a Stream under "msg". The window id selects the system, the
    /// talk id selects the packet type, and the stream is deserialized into that packet's class;
    /// unmatched combinations are ignored.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> objDic = (Dictionary<object, object>)param;
        int windowid = (Int32)objDic["windowid"];
        int talkid = (Int32)objDic["talkid"];
        Stream stream = (Stream)objDic["msg"];
        if (windowid == (int)WINDOW_ID.WINDOWS_ID_WD_MAP_GROUND)
        {
            // Talk 11 on the ground map window turns the map's road effect on or off according to
            // bDisplay.
            if (talkid == 11)
            {
                FuBenDisplayInfo.Msg_S2C_Guide_Line_Display msginfo = Global.ProtoDeserialize<FuBenDisplayInfo.Msg_S2C_Guide_Line_Display>(stream);
                if (msginfo.bDisplay)
                {
                    DisplayMap.mGround.ShowNormalRoadEffect();
                }
                else
                {
                    DisplayMap.mGround.ClearRoadEffect();
                }
            }
        }
        else if (windowid == (int)WINDOW_ID.WINDOS_ID_SYSTEM_RED_PACKET)
        {
            if (talkid == (int)WINDOW_SERVER_MSG_DEF.S2C_RED_PACKET_HAVE_RESP)
            {
                global::RedPacket.Msg_S2C_RedPacket_Have resp = Global.ProtoDeserialize<global::RedPacket.Msg_S2C_RedPacket_Have>(stream);
                if (resp != null)
                {
                    // The count only applies when the optional field was actually sent, so a
                    // packet without nNum hides the world red packet icon just as a count of 0
                    // does.
                    bool have = resp.nNumSpecified == true && resp.nNum > 0;
                    FreshWorldRedPack(have);
                }
            }
        }
        //花语
        else if (windowid == (int)WINDOW_ID.WINDOS_ID_FLOWERSYSTEM_DATA)
        {
            switch (talkid)
            {
                case (int)FlowerSystem.TALK_ID.S_C_InformReceIcon:
                    // The packet is kept so OpenFlowerNotifyClick can pass it to the flower panel.
                    S_C_InformReceIcon = Global.ProtoDeserialize<FlowerSystem.S_C_InformReceIcon>(stream);
                    mFlowerNotify.SetActive(true);
                    IconStateChange();
                    break;
                default:
                    break;
            }
        }
        //求婚，婚礼
        else if (windowid == (int)WINDOW_ID.WINDOWS_ID_MARRY_SYSTEM_DATA)
        {
            LoggerHelper.Debug("求婚提示===" + talkid);
            switch (talkid)
            {
                case (int)MarrySystem.TALK_ID.S_C_REC_PROPOSE:
                    S_C_RecPropose = Global.ProtoDeserialize<MarrySystem.S_C_RecPropose>(stream);

                    // Someone proposed to this player. The info goes into recProposeDic with
                    // IsMain false for the notify panel, and the current time is saved so
                    // RefuseCountDown can measure the reply window from it.
                    recProposeDic["IsMain"] = false;
                    recProposeDic["Info"] = S_C_RecPropose.RecInfo;
                    PlayerPrefs.SetString("proposalTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    LoggerHelper.Debug("countDown--->" + S_C_RecPropose.RecInfo?.ToString());
                    if(proposeCo != null)
                    {
                        StopCoroutine(proposeCo);
                    }
                    // Any earlier countdown is stopped first. The new one gets the proposer's role
                    // id, which the automatic refusal sends back.
                    proposeCo = StartCoroutine(RefuseCountDown(false, S_C_RecPropose.RecInfo.PlayerInfo.strRoleID));
                    UpdateMarryProposeNotifyIconStatus(true);
                    break;
                case (int)MarrySystem.TALK_ID.S_C_NTFY_DIS_WEDDING_ICON:
                    S_C_Ntfy_DisWeddingIcon = Global.ProtoDeserialize<MarrySystem.S_C_Ntfy_DisWeddingIcon>(stream);

                    // A countdown of 0 hides the icon now. Any other value shows it and restarts
                    // the auto-close timer with that many seconds.
                    if (S_C_Ntfy_DisWeddingIcon.nWeddingCountdown == 0)
                    {
                        LoggerHelper.Debug("婚礼邀请关闭1");
                        GameObjectExpand.AFHide(this.mMarryWeddingNotify);
                        IconStateChange();
                    }
                    else
                    {
                        LoggerHelper.Debug("婚礼邀请打开1");
                        GameObjectExpand.AFShow(this.mMarryWeddingNotify);
                        IconStateChange();

                        if (marryWeddingNotifyCoroutine != null)
                        {
                            StopCoroutine(marryWeddingNotifyCoroutine);
                        }
                        marryWeddingNotifyCoroutine = StartCoroutine(WaitForCloseMarryWeddingNotifyIcon(S_C_Ntfy_DisWeddingIcon.nWeddingCountdown));
                    }
                    break;
                case (int)MarrySystem.TALK_ID.S_C_SEND_PROPOSE_INFO:
                    S_C_SendProposeInfo proposeData = Global.ProtoDeserialize<MarrySystem.S_C_SendProposeInfo>(stream);
                    PlayerPrefs.SetString("proposalTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // This is the player's own proposal. RecInfo must be copied into
                    // S_C_RecPropose before the coroutine starts, because RefuseCountDown reads
                    // nCountDown from there in its first step, before its first yield.
                    S_C_RecPropose.RecInfo = proposeData.RecInfo;

                    recProposeDic["IsMain"] = true;
                    recProposeDic["Info"] = proposeData.RecInfo;
                    proposeCo = StartCoroutine(RefuseCountDown(true));
                    UpdateMarryProposeNotifyIconStatus(true);
                    break;
                case (int)MarrySystem.TALK_ID.S_C_NOTIFY_CANCEL_PROPOSE_H:
                    UpdateMarryProposeNotifyIconStatus(false);
                    break;
                default:
                    break;
            }
        }
        //资源找回
        else if (windowid == (int)WINDOW_ID.WINDOS_ID_RESOURCERECOVER)
        {
            if (talkid == (int)ResourceRecover.TALK_ID.WINDOW_CLIENT_NTF_SHOW_ICON)
            {
                ResourceRecover.S_C_ShowIcon info = Global.ProtoDeserialize<ResourceRecover.S_C_ShowIcon>(stream);

                var objDataLogic = ModelManager.Instance.Get<LogicLibrary.WinLookingForPanelLogic>();

                objDataLogic.MyDebugLog("数据返回==资源找回图标显示==" + info.bShow);

                // bShow decides the resource recovery button; the debug line is written through
                // that system's logic model.
                SettingResLookingIconState(info.bShow);
            }
        }
        else if (windowid == (int)WINDOW_ID.WINDOS_ID_SUMMONSYSTEM_DATA)
        {
            if (talkid == (int)Summon.TALK_ID.S_C_Ntfy_DisSummonIcon)
            {
                Summon.S_C_Ntfy_DisSummonIcon info = Global.ProtoDeserialize<Summon.S_C_Ntfy_DisSummonIcon>(stream);
                // The summon packet updates one of four call buttons, chosen by its item id.
                SettingGuildCallTipBtnState(info);
            }
        }
    }

    void SET_PLAYER_PROPOSE_INFO_MINE(object param)
    {
    }

    /// <summary>
    /// Passed whole to the propose notify panel. IsMain is true for the player's own proposal and
    /// false for a received one, and Info holds the matching RecInfo.
    /// </summary>
    Dictionary<string, object> recProposeDic = new Dictionary<string, object>();
    /// <summary>
    /// Holds the latest proposal info; RefuseCountDown reads nCountDown from its RecInfo.
    /// </summary>
    MarrySystem.S_C_RecPropose S_C_RecPropose = new MarrySystem.S_C_RecPropose();
    private Coroutine proposeCo;
    /// <summary>
    /// Counts the remaining reply seconds and, when they run out, sends the automatic answer: a
    /// cancel for the player's own proposal, or a result of 0 aimed at roleId for a received one.
    /// Remaining time is the saved proposalTime plus nCountDown minus now. For example, saved at
    /// 10:00:00 with nCountDown 60 and now 10:00:20, span is -40 seconds and countTime is 40. If
    /// that is 0 or less, the loop never runs and nothing is sent.
    /// </summary>
    IEnumerator RefuseCountDown(bool isMain, string roleId = "")
    {
        int countDown = S_C_RecPropose.RecInfo.nCountDown;
        System.DateTime recDate = Convert.ToDateTime(PlayerPrefs.GetString("proposalTime")).AddSeconds(countDown);
        System.TimeSpan span = System.DateTime.Now.Subtract(recDate);
        int countTime = - (int)span.TotalSeconds;
        while (countTime > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            // Seconds are counted with one-second waits instead of being re-read from the clock,
            // so frame delays stretch the real wait slightly.
            countTime--;

            bool needAutoRefuse = countTime <= 0;
            if (needAutoRefuse)
            {
                PlayerPrefs.DeleteKey("proposalTime");
                //申请
                if (isMain)
                {
                    Global.SendLuaMsg("marrySystem", (int)MarrySystem.TALK_ID.C_S_PROPOSE_CANCEL_W, "");
                }
                //接受
                else
                {
                    MarrySystem.C_S_ProposeResult info = new MarrySystem.C_S_ProposeResult();
                    info.strTargetRoleID = roleId;
                    info.nResult = 0;

                    Global.SendLuaMsg("marrySystem", (int)MarrySystem.TALK_ID.C_S_PROPOSE_RESULT, info);
                }
            }
        }
    }

    /// <summary>
    /// Bound to both the back-to-login and back-to-character-select messages. Only the wedding
    /// timer is stopped here; proposeCo is left running.
    /// </summary>
    void OnBackLogin(object param = null)
    {
        if(marryWeddingNotifyCoroutine != null)
        {
            StopCoroutine(marryWeddingNotifyCoroutine);
            marryWeddingNotifyCoroutine = null;
        }
    }

    /// <summary>
    /// Hides every grid child, then shows the friend icon again if UIMsgReceive still holds friend
    /// requests. In that case ShowFriendIcon schedules the layout itself, so only the else branch
    /// calls IconStateChange.
    /// </summary>
    public void ReSetAll()
    {
        foreach (Transform item in otherGrid.transform)
        {
            GameObjectExpand.AFHide(item.gameObject);
        }

        if (UIMsgReceive.instance.mAllReqFriendInfoDic.Count > 0)
        {
            ShowFriendIcon(true);
        }
        else
        {
            IconStateChange();
        }
        // The chat horn item is loaded on demand and then moved to its parent's origin.
        if (UIMsgReceive.instance.GetChatHornItemData() == null)
        {
            UIMsgReceive.instance.LoadChatHornItemData();
        }
        var chatHornItem = UIMsgReceive.instance.GetChatHornItemData();
        if (chatHornItem != null)
        {
            chatHornItem.transform.localPosition = Vector3.zero;
        }

        // The grid's base position depends on whether a PC SDK is active: x is 37 with one and
        // -175 without, and y is 124 in both cases. ChatSizeChange falls back to the same values.
        if (GamePCSDK.InterfacePCsdk.PCSdkType != GamePCSDK.InterfacePCsdk.PCSdkTypeEnum.None)
        {
            otherGrid.transform.localPosition = new Vector3(37, 124);
        }
        else
        {
            otherGrid.transform.localPosition = new Vector3(-175, 124);
        }
    }

    /// <summary>
    /// Shifts the grid vertically by the chat size delta, then snaps back to the base position if
    /// the new y plus the delta once more is under 116. From y 124, a delta of -10 gives 114, and
    /// 114 - 10 = 104 is under 116, so the grid returns to y 124; a delta of +20 gives 144 and
    /// stays there. The active icon count is broadcast afterwards.
    /// </summary>
    private void ChatSizeChange(object param)
    {
        int i = (int)param;
        otherGrid.transform.localPosition = otherGrid.transform.localPosition + new Vector3(0, i);
        if(otherGrid.transform.localPosition.y+i < 116)
        {
            if (GamePCSDK.InterfacePCsdk.PCSdkType != GamePCSDK.InterfacePCsdk.PCSdkTypeEnum.None)
            {
                otherGrid.transform.localPosition = new Vector3(37, 124);
            }
            else
            {
                otherGrid.transform.localPosition = new Vector3(-175, 124);
            }
        }
        MsgDispatch.SendMsg("ChangeSittingMsgPos", GetActivityNum());
    }

    /// <summary>
    /// Counts children whose own active flag is set. activeSelf keeps the count independent of
    /// whether the panel itself is visible.
    /// </summary>
    private int GetActivityNum()
    {
        int num = 0;
        for (int i = 0; i < otherGrid.transform.childCount; i++)
        {
            if (otherGrid.transform.GetChild(i).gameObject.activeSelf)
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Any pending Reposition is cancelled and a new one is scheduled 0.1 seconds later. Several
    /// icon changes in a row therefore produce one layout pass and one count broadcast.
    /// </summary>
    private void IconStateChange(object param = null)
    {
        
        CancelInvoke("Reposition");
            
        Invoke("Reposition", 0.1f);
    }

    /// <summary>
    /// Both repositionNow and an immediate Reposition are used on the NGUI grid. The active count
    /// is then sent under ChangeSittingMsgPos so other UI can follow the icon stack.
    /// </summary>
    void Reposition()
    {
        otherGrid.repositionNow = true;
        otherGrid.Reposition();
        MsgDispatch.SendMsg("ChangeSittingMsgPos", GetActivityNum());
    }


    /// <summary>
    /// Runs once the game has been entered. RefreshBreakDownIcon returns early until
    /// Global.mInterClient.isEnterGameOver is set, and only characters of level 60 or above ask the
    /// server for offline minutes.
    /// </summary>
    private void OnEnterGameOver(object param)
    {
        RefreshBreakDownIcon(null);
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mLevel >= 60)
        {
            isFirstLoginToShowGuaJi = true;
            Global.mInterClient.LuaMsg("plugin", (int)WINDOW_SERVER_MSG_DEF.C2S_CHECK_OFFLINE_MINUTES_REQ, "");
        }
    }


    /// <summary>
    /// 点击加入帮派按钮
    /// </summary>
    public void OnClickJoinGuildBtn()
    {
        SystemOpenUtil.OpenPanel(1058);
    }

    /// <summary>
    /// 点击邀请入帮按钮
    /// </summary>
    public void OnClickInviteJoinGuildBtn()
    {
        // joinGuildFun is assigned only by JoinGuildBtnChange when invite data arrives, and it
        // keeps the latest invite even after the invite icon hides.
        joinGuildFun();
    }

    /// <summary>
    /// 加入帮派按钮变化处理
    /// </summary>
    /// <param name="param"></param>
    void JoinGuildBtnChange(object param = null)
    {
        // A null param or any other type hides the invite icon. The lambda captures this invite,
        // so the invite button opens the panel with the most recent one.
        var info = param as guildpack.S_C_UpdateInviteJoinGuildData;
        if (info != null)
        {
            //有邀请加入帮派的数据
            mGuildInvite.SetActive(true);
            joinGuildFun = () =>
            {
                UIManager.GetInstance().Open("invitejoinguildpanel", info);
            };
        }
        else
        {
            mGuildInvite.SetActive(false);
        }
        // The join button shows only while the player has no guild and system 1058 is open,
        // whether or not an invite exists.
        mJoinGuild.SetActive(!GuildUtil.IsInGuild() && SystemOpenUtil.CheckUIDOpen("1058"));
        IconStateChange();
    }

    /// <summary>
    /// 取消双坐骑
    /// </summary>
    public void CancelDoubleMount()
    {
        Global.CancelDoubleMountBox(0);
    }

    /// <summary>
    /// 双坐骑显示状态
    /// </summary>
    /// <param name="isShow"></param>
    public void DoubleMountButton(bool isShow)
    {
       
    }

    /// <summary>
    /// 显示交易按钮
    /// </summary>
    public void ShowTransactionIcon()
    {
        // StopCoroutine with a name only stops coroutines started with the same name string, so
        // both calls use the string form. Each new invite restarts the 15-second auto-hide.
        ShowTransaction(true);
        StopCoroutine("DelayCloseTransactionIcon");
        StartCoroutine("DelayCloseTransactionIcon");
    }

    IEnumerator DelayCloseTransactionIcon()
    {
        yield return new WaitForSeconds(15f);
        ShowTransaction(false);
    }

    /// <summary>
    /// 点击交易按钮
    /// </summary>
    public void OnTransactionClick()
    {
        Global.uiMsgReceive.OtherPlayerTradeInvite();
        ShowTransaction(false);
    }

    /// <summary>
    /// 显示/隐藏交易按钮
    /// </summary>
    /// <param name="show"></param>
    private void ShowTransaction(bool show)
    {
        // The icon is toggled and the layout scheduled only when the state actually differs; the
        // other Show and Fresh helpers follow the same pattern.
        if (mTransactionIcon.activeSelf != show)
        {
            mTransactionIcon.SetActive(show);
            IconStateChange();
        }
    }

    /// <summary>
    /// 展示求助按钮
    /// </summary>
    public void ShowHelpOther()
    {
        // The timer runs on Global.uiMsgReceive instead of this component, so it keeps going if
        // this panel is disabled. The old handle is stopped first, so only the latest request
        // decides when the icon closes.
        ShowHelpOtherIcon(true);
        if (corDelayCloseHelpOtherIcon != null)
            Global.uiMsgReceive.StopCoroutine(corDelayCloseHelpOtherIcon);
        corDelayCloseHelpOtherIcon = Global.uiMsgReceive.StartCoroutine(DelayCloseHelpOtherIcon());
    }

    /// <summary>
    /// 当时间够长后会自动关闭求助通知按钮
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayCloseHelpOtherIcon()
    {
        // The wait length in seconds comes from row 1 of the dead-help table.
        int time = JsonDB.Get_DeadHelpSysDB(1)._counttimes;
        yield return new WaitForSeconds(time);
        ShowHelpOtherIcon(false);
    }

    public void OnHelpOtherClick()
    {
        // When no help requests are left, the icon is closed instead of opening an empty panel.
        if (DeadHelpPanel.msgDic.Count == 0)
        {
            LoggerHelper.Debug("没有可以帮助的了");
            CloseHelpOtherIcon();
        }
        else
            UIManager.GetInstance().Open("deadhelppanel");
    }

    /// <summary>
    /// 关闭求助通知
    /// </summary>
    public void CloseHelpOtherIcon()
    {
        if (corDelayCloseHelpOtherIcon != null)
            Global.uiMsgReceive.StopCoroutine(corDelayCloseHelpOtherIcon);
        ShowHelpOtherIcon(false);
    }

    /// <summary>
    /// 显示/隐藏求助
    /// </summary>
    /// <param name="show"></param>
    private void ShowHelpOtherIcon(bool show)
    {
    }

    /// <summary>
    /// 通知邮件
    /// </summary>
    /// <param name="param"></param>
    public void UpdateEmailTips(object param)
    {
        // param must be a boxed int. The count label is always updated, but the icon shows only
        // when system 1056 is open and at least one mail is counted.
        int emailCnt = (int)param;
        mEmailCount.text = emailCnt.ToString();
        bool temp = false;
        if (SystemOpenUtil.CheckUIDOpen("1056") && emailCnt > 0)
        {
            temp = true;
        }
        showEmail = temp;
        if (mEmailIcon.activeSelf != temp)
        {
            mEmailIcon.SetActive(temp);
            IconStateChange();
        }
    }

    /// <summary>
    /// 开启邮件系统
    /// </summary>
    public void OpenEmail()
    {
        // Opening mail hides the icon right away, while showEmail keeps its last value.
        SystemOpenUtil.OpenPanel(1056);
        if (mEmailIcon.activeSelf)
        {
            GameObjectExpand.AFHide(mEmailIcon);
            IconStateChange();
        }
    }

    #region 宠物死亡
    /// <summary>
    /// 宠物死亡
    /// </summary>
    /// <param name="param"></param>
    private void cNotifySlaveState(object param)
    {
    }

    /// <summary>
    /// Called repeatedly through Invoke, and each call subtracts 1/time. With time 4, a full sprite
    /// goes to 0.75, 0.5, 0.25 and about 0. The call that finds no fill left clamps it to 0 and
    /// cancels the repeat.
    /// </summary>
    private void FreshDeadFill()
    {
        if (PetDeadFillSprite.fillAmount > 0)
            PetDeadFillSprite.fillAmount = PetDeadFillSprite.fillAmount - 1f / time;
        else
        {
            PetDeadFillSprite.fillAmount = 0;
            if (IsInvoking("FreshDeadFill"))
            {
                CancelInvoke("FreshDeadFill");
            }
        }
    }

    /// <summary>
    /// Each call shows the current seconds and then takes one off. Starting at 3, the label reads
    /// 3s, 2s, 1s; the call that finds 0 clears the label, hides the pet icon and cancels the
    /// repeat. A negative value skips the label write and goes straight to that cleanup.
    /// </summary>
    private void FreshDeadTime()
    {
        if (SlaveDeadTime >= 0)
            PetDeadTimeLabel.text = SlaveDeadTime.ToString() + "s";
        if (SlaveDeadTime > 0)
            SlaveDeadTime--;
        else
        {
            PetDeadTimeLabel.text = "";
            if (PetDeadIcon.activeSelf)
            {
                GameObjectExpand.AFHide(PetDeadIcon);
                IconStateChange();
            }
            if (IsInvoking("FreshDeadTime"))
            {
                CancelInvoke("FreshDeadTime");
            }
        }
    }

    public void PetDeadClick()
    {
        Global.Alert(Global.GetTip("ALERT_PET_AUTO_REVIVE"));
    }
    #endregion

    #region 好友入队申请
    /// <summary>
    /// param must hold a boxed long rollid and a boxed int groupId. When the team setting saved
    /// under Global.GetTeamSetKey is missing or 0, the invite waits behind the team icon as type 0.
    /// Any other stored value accepts the group at once and shows nothing.
    /// </summary>
    void S_C_Be_Invite_Group(object param)
    {
        Dictionary<object, object> disc = (Dictionary<object, object>)param;
        long rollid = (long)disc["rollid"];
        int groupId = (int)disc["groupId"];

        string key = Global.GetTeamSetKey();

        if (!PlayerPrefs.HasKey(key) || PlayerPrefs.GetInt(key) == 0)
        {
            ShowTeamIcon(0);
        }
        else
        {
            Global.mInterClient.AgreeInviteGroup(groupId);
        }
    }

    void S_C_Someone_Want_To_Join_Group(object param)
    {
        long rollid = (long)param;
        // A join request sets type 1 and also raises the request tip in the team panel.
        ShowTeamIcon(1);

        MsgDispatch.SendMsg("MyTeamPanelShenQingTip", true, true);
    }

    public void OpenTeamInvitor()
    {
        // Type 0 opens the invite list and type 1 the request list. In every case the icon is then
        // hidden and the type reset to -1.
        if (TeamTipType == 0)
            UIManager.GetInstance().Open("teaminvitorlist");
        else if (TeamTipType == 1)
			UIManager.GetInstance().Open("teamreqlist");

        HideTeamIcon();
    }

    void ShowTeamIcon(int type)
    {
        // The type is overwritten even when the icon is already visible, so the latest message
        // decides which list a click opens.
        TeamTipType = type;
        if (!mTeamIcon.activeSelf)
        {
            GameObjectExpand.AFShow(mTeamIcon);
            IconStateChange();
        }
    }


    public void IsShowTeamIcon(object param)
    {
        // Sets visibility straight from a boxed bool and leaves TeamTipType untouched.
        bool isShowAlly = (bool)param;
        mTeamIcon.gameObject.SetActive(isShowAlly);

        IconStateChange();
    }
    private void HideTeamIcon()
    {
        TeamTipType = -1;
        if (mTeamIcon.activeSelf)
        {
            GameObjectExpand.AFHide(mTeamIcon);
            IconStateChange();
        }
    }
    #endregion

    #region 好友添加管理
    /// <summary>
    /// Builds a facade record from a request dictionary whose values must be boxed with exactly the
    /// types cast here: int, plus long for combat_effectiveness. Records are stored by role id, so
    /// a repeated request from the same player replaces the earlier entry. ReSetAll later checks
    /// this dictionary's count to decide whether to restore the icon.
    /// </summary>
    private void FriendNode(object param)
    {
        if (param != null)
        {
            Dictionary<object, object> outdic = (Dictionary<object, object>)param;
            CommonSpace.PlayerFacadeInfo tempInfo = new CommonSpace.PlayerFacadeInfo();

            tempInfo.strRoleID = outdic["ullRoleID"].ToString();
            tempInfo.strRoleName = outdic["name"].ToString();
            tempInfo.nJob = (int)outdic["job"];
            tempInfo.nGender = (int)outdic["gender"];
            tempInfo.nLevel = (int)outdic["level"];
            tempInfo.nCE = (long)outdic["combat_effectiveness"];
            tempInfo.nHeadId = (int)outdic["head_icon"];
            tempInfo.nHeadBgId = (int)outdic["head_bg_id"];

            UIMsgReceive.instance.mAllReqFriendInfoDic[tempInfo.strRoleID] = tempInfo;
            ShowFriendIcon(true);
        }
    }

    public void OpenFriend()
    {
        UIManager.GetInstance().Open("friendapplypanel", "");
    }

    /// <summary>
    /// Can only hide the friend icon, and only when FriendApplys is empty; it never shows it.
    /// </summary>
    private void ColseFriendTipOrNot(object param)
    {
        if (FriendApplys.Count == 0)
        {
            ShowFriendIcon(false);
        }
    }

    public void ShowFriendIcon(bool show)
    {
        if (FriendIcon.activeSelf != show)
        {
            FriendIcon.SetActive(show);
            IconStateChange();
        }
    }
    #endregion

    #region GM标签按钮管理
    /// <summary>
    /// 收到GM标签消息时显示GM标签按钮
    /// </summary>
    /// <param name="param"></param>
    private void ShowGMBtnIcon(object param)
    {
        
    }

    /// <summary>
    /// 隐藏GM标签按钮
    /// </summary>
    /// <param name="param"></param>
    private void HideGMBtnIcon(object param)
    {
        // Any value other than 1 leaves the button as it is but still changes how OnClickGMBtn
        // behaves.
        isHideGm = Convert.ToInt32(param);
        if (isHideGm == 1)
        {
            GameObjectExpand.AFHide(mGmBtn);
            IconStateChange();
        }
    }
    #endregion

    #region 一键暗雷管理
    private void ShowSingleBtnIcon(object param)
    {
        // The button shows only for 1; any other converted value hides it.
        int iCreate = Convert.ToInt32(param);
        mSingleBtn.SetActive(iCreate == 1);
        IconStateChange();
    }
    #endregion

    /// <summary>
    /// 显示/隐藏私聊提示按钮
    /// </summary>
    /// <param name="param"></param>
    void ShowPrivateMessageIcon(object param)
    {
        // A null param rescans all cached private chats: the icon shows if any chat is flagged
        // isNew and hides otherwise. A non-null param judges only that chat and is kept for
        // OpenPrivatePanel. Entries without an isNew key count as read.
        if (param == null)
        {
            bool isNew = false;
            Dictionary<object, object> chatCache = Global.mInterClient.mMainCharacter.mListPrivate;
            foreach (Dictionary<object, object> pi in chatCache.Values)
            {
                if (pi.ContainsKey("isNew") && (bool)pi["isNew"])
                {
                    if (!mPrivateMessageIcon.activeSelf)
                    {
                        GameObjectExpand.AFShow(mPrivateMessageIcon);
                        IconStateChange();
                    }

                    isNew = true;
                    break;
                }
            }

            if (!isNew)
            {
                HideMessageIcon();
            }
        }
        else
        {
            Dictionary<object, object> info = (Dictionary<object, object>)param;
            if (info.ContainsKey("isNew") && (bool)info["isNew"])
            {
                if (!mPrivateMessageIcon.activeSelf)
                {
                    GameObjectExpand.AFShow(mPrivateMessageIcon);
                    IconStateChange();
                }
            }
            else
            {
                HideMessageIcon();
            }

            mPrivateChatParam = param;
        }
    }
    /// <summary>
    /// 开启私聊界面
    /// </summary>
    public void OpenPrivatePanel()
    {
        SystemOpenUtil.OpenPanel(1282, mPrivateChatParam);
        HideMessageIcon();
    }

    /// <summary>
    /// 隐藏私聊提示按钮
    /// </summary>
    void HideMessageIcon()
    {
        if (mPrivateMessageIcon.activeSelf)
        {
            GameObjectExpand.AFHide(mPrivateMessageIcon);
            IconStateChange();
        }
    }

    /// <summary>
    /// 串号标签跳转
    /// </summary>
    public void OnClickGMBtn()
    {
        // tempList is the same list object as mGMChatParam, and that list is cleared after being
        // handed on.
        List<object> tempList = mGMChatParam;
        if (isHideGm == 1)
        {
            //强弹一个窗口显示标签内容
            UIManager.GetInstance().Open("dialogbox", tempList);
        }
        else
        {
            //发消息刷新ui，并展开
            MsgDispatch.SendMsg("S_C_GM_CHAT", tempList);

        }
        mGMChatParam.Clear();
    }
    /// <summary>
    /// 一键暗雷组队
    /// </summary>
    public void OnClickSingleBtn()
    {
        UIManager.GetInstance().Open("singlepopuppanel", null);
    }
    /// <summary>
    /// 点击进入仙境
    /// </summary>
    public void OnClickFariylandBtn()
    {
        SystemOpenUtil.OpenPanel(1111);
    }
    /// <summary>
    /// 更新仙境图标
    /// </summary>
    /// <param name="param"></param>
    private void UpdateFairylandBtn(object param)
    {
        // Convert.ToBoolean takes a boxed bool or a number, where any nonzero number is true.
        mFairylandBtn.SetActive(Convert.ToBoolean(param));
        IconStateChange();
    }

    #region 红包管理

    /// <summary>
    /// 红包界面按钮
    /// </summary>
    public void RedPack_Click()
    {
        // All five red packet buttons open the same record panel and differ only in packet type;
        // 1000 is passed through unchanged as the last argument.
        UIManager.GetInstance().Open("redpacketrecordpanel", (int)ENUM_PACKET_TYPE.SELF, 1000);
    }
    /// <summary>
    /// 世界红包按钮
    /// </summary>
    public void WorldRedPack_Click()
    {
        UIManager.GetInstance().Open("redpacketrecordpanel", (int)ENUM_PACKET_TYPE.WORLD, 1000);
    }
    /// <summary>
    /// 国家活动红包按钮
    /// </summary>
    public void ActivityRedPack_Click()
    {
        UIManager.GetInstance().Open("redpacketrecordpanel", (int)ENUM_PACKET_TYPE.ACTIVITY, 1000);
    }
    /// <summary>
    /// 系统活动按钮
    /// </summary>
    public void SystemActiRedPack_Click()
    {
        UIManager.GetInstance().Open("redpacketrecordpanel", (int)ENUM_PACKET_TYPE.SYSTEM, 1000);
    }

    /// <summary>
    /// 国战按钮
    /// </summary>
    public void CountryRedPacket_Click()
    {
        UIManager.GetInstance().Open("redpacketrecordpanel", (int)ENUM_PACKET_TYPE.COUNTRY, 1000);
    }


    private void FreshRedPack(bool show = false)
    {
    }
    /// <summary>
    /// Guild chat, country chat and the red packet query all feed this single world red packet
    /// icon.
    /// </summary>
    private void FreshWorldRedPack(bool show = false)
    {
        if (WorldRedPacket.activeSelf != show)
        {
            WorldRedPacket.SetActive(show);
            IconStateChange();
        }
    }
    private void FreshActivityRedPack(bool show = false)
    {
        if (ActivityRedPacket.activeSelf != show)
        {
            ActivityRedPacket.SetActive(show);
            IconStateChange();
        }
    }
    public void FreshSystemActiRedPack(bool show = false)
    {
        if (SystemActiRedPacket.activeSelf != show)
        {
            SystemActiRedPacket.SetActive(show);
            IconStateChange();
        }
    }


    /// <summary>
    /// 帮派聊天
    /// </summary>
    /// <param name="param"></param>
    private void ProcessGuildChat(object param)
    {
        // param is cast with as, so a non-dictionary becomes null and the lookup throws. The catch
        // logs the error and leaves the icon unchanged. Any chat line carrying a red packet link
        // shows the world red packet icon.
        try
        {
            Dictionary<object, object> retDic = param as Dictionary<object, object>;
            string msg = (string)retDic["msg"];
            int id = GetPackID(msg);
            if (id > 0)
                FreshWorldRedPack(true);
        }
        catch (Exception exc)
        {
            LoggerHelper.Error(exc.Message);
        }
    }

    /// <summary>
    /// 国家聊天
    /// </summary>
    /// <param name="param"></param>
    private void ProcessCountryChat(object param)
    {
        try
        {
            Dictionary<object, object> retDic = param as Dictionary<object, object>;
            string msg = (string)retDic["msg"];
            int id = GetPackID(msg);
            if (id > 0)
                FreshWorldRedPack(true);
        }
        catch (Exception exc)
        {
            LoggerHelper.Error(exc.Message);
        }
    }

    /// <summary>
    /// 世界聊天
    /// </summary>
    /// <param name="param"></param>
    private void ProcessWorldChat(object param)
    {
        try
        {
            Dictionary<object, object> retDic = param as Dictionary<object, object>;
            string msg = (string)retDic["msg"];
            int id = GetPackID(msg);
            if (id > 0)
                FreshWorldRedPack(true);
        }
        catch (Exception exc)
        {
            LoggerHelper.Error(exc.Message);
        }
    }

    /// <summary>
    /// Looks for a link of the form [url=event:redpacket_&lt;digits&gt;_&lt;digits&gt;]text[/url],
    /// ignoring case. The whole matched text goes through StringHelper.RemoveNotNumber before
    /// conversion, including both number groups and the link text, not one capture group. Returns 0
    /// when nothing matches or an exception is thrown; callers only test for a positive value.
    /// </summary>
    private int GetPackID(string msg)
    {
        try
        {
            Regex reg = new Regex(@"\[url=event:redpacket_(\d+)_(\d+)](.*)\[/url]", RegexOptions.IgnoreCase);
            var match = reg.Match(msg);
            if (match.Success)
            {
                return StringExpand.AFToInt(StringHelper.RemoveNotNumber(match.Value).Trim());
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.Error("Get PackID Error!\n" + exc.Message + "\nmsg = " + msg);
        }
        return 0;
    }
    #endregion

    /// <summary>
    /// 点击击杀记录按钮
    /// </summary>
    public void OnKillRecordClick()
    {
        UIManager.GetInstance().Open("killrecordpanel");
        SetKillRecordIcon(false);
    }

    /// <summary>
    /// 显示击杀记录按钮
    /// </summary>
    /// <param name="param"></param>
    void ShowKillRecordIcon(object param)
    {
        SetKillRecordIcon(true);
    }

    /// <summary>
    /// 设置击杀记录按钮状态
    /// </summary>
    /// <param name="show"></param>
    void SetKillRecordIcon(bool show)
    {
    }

    #region 系统图标可用性
    /// <summary>
    /// List filled in the inspector. Each entry pairs a uid with a button object, and
    /// CheckFourSystemEquipNum toggles those objects.
    /// </summary>
    public List<ActivityTipsButtonSerializable> activityTipsButtons;
    /// <summary>
    /// 背包检测方法字典（！有需要检测背包的系统在此注册方法）
    /// </summary>
    public Dictionary<int, Func<bool>> checkBagFullFuncDic = new Dictionary<int, Func<bool>>();
    /// <summary>
    /// 背包物品数量统计表（并不用于判断背包是否满了的依据，只是用于显示。）
    /// </summary>
    public Dictionary<int, int> fourSystemsBagItemNum = new Dictionary<int, int>();
    /// <summary>
    /// 初始化背包检测方法字典和背包数量统计表
    /// </summary>
    private void InitCheckBagFullFuncDic()
    {
        // The check keys are the uids used by activityTipsButtons and OnBreakDownIconClick. Key
        // 1039 is bound to CheckBagFull_1139, which reads count key 1139. The count table must
        // hold every key read in RefreshFourSystemBagNum and the CheckBagFull_ methods, or those
        // reads throw KeyNotFoundException.
        checkBagFullFuncDic.Add(100, CheckBagFull_100);
        checkBagFullFuncDic.Add(200, CheckBagFull_200);
        checkBagFullFuncDic.Add(300, CheckBagFull_300);
        checkBagFullFuncDic.Add(401, CheckBagFull_401);
        checkBagFullFuncDic.Add(407, CheckBagFull_407);
        checkBagFullFuncDic.Add(408, CheckBagFull_408);
        checkBagFullFuncDic.Add(409, CheckBagFull_409);
        checkBagFullFuncDic.Add(1045, CheckBagFull);
        checkBagFullFuncDic.Add(1039, CheckBagFull_1139);
        checkBagFullFuncDic.Add(1088, CheckBagFull_1088);

        fourSystemsBagItemNum.Add(100, 0);
        fourSystemsBagItemNum.Add(200, 0);
        fourSystemsBagItemNum.Add(300, 0);
        fourSystemsBagItemNum.Add(401, 0);
        fourSystemsBagItemNum.Add(407, 0);
        fourSystemsBagItemNum.Add(408, 0);
        fourSystemsBagItemNum.Add(409, 0);
        fourSystemsBagItemNum.Add(1139, 0);
    }
    /// <summary>
    /// 刷新系统背包统计表
    /// </summary>
    private void RefreshFourSystemBagNum()
    {
        // Counts are rebuilt from zero on every refresh. Each item is counted in the first bucket
        // it matches, in the order below. Equipment bags are tested by item key, and the last
        // bucket by the item's type id.
        fourSystemsBagItemNum[100] = 0;
        fourSystemsBagItemNum[200] = 0;
        fourSystemsBagItemNum[300] = 0;
        fourSystemsBagItemNum[401] = 0;
        fourSystemsBagItemNum[407] = 0;
        fourSystemsBagItemNum[408] = 0;
        fourSystemsBagItemNum[409] = 0;
        fourSystemsBagItemNum[1139] = 0;

        foreach (var item in Global.mInterClient.mMainCharacter.mItems)
        {
            if (EquipUtil.IsInWingEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[100]++;
            }
            else if (EquipUtil.IsInHorseEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[200]++;
            }
            else if (EquipUtil.IsInFazhenEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[300]++;
            }
            else if (EquipUtil.IsInTraceEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[401]++;
            }
            else if (EquipUtil.IsInJadeEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[407]++;
            }
            else if (EquipUtil.IsInCloakEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[408]++;
            }
            else if (EquipUtil.IsInTrumpEquipBag((int)item.Key))
            {
                fourSystemsBagItemNum[409]++;
            }
            else if (InterItemDef.IsGodHood(((InterItem)item.Value).mTypeID) || InterItemDef.IsGodHoodMaterial(((InterItem)item.Value).mTypeID))
            {
                fourSystemsBagItemNum[1139]++;
            }

        }
    }
    /// <summary>
    /// 背包物品变化响应方法
    /// </summary>
    /// <param name="param"></param>
    private void RefreshBreakDownIcon(object param)
    {
        // Returns early until the client reports the game as entered. While a check is pending no
        // new one starts, so a burst of item changes inside the one-second wait leads to a single
        // recount. No coroutine is started on an inactive object; OnEnable picks the refresh up
        // instead.
        if (!Global.mInterClient.isEnterGameOver)
        {
            return;
        }
        if (checkFourSysEquipNumCor == null && gameObject.activeInHierarchy)
        {
            checkFourSysEquipNumCor = StartCoroutine(CheckFourSystemEquipNum());
        }
    }

    /// <summary>
    /// 检测四大系统与有消耗的器灵神是否能构造图标显示（构造开关）
    /// </summary>
    Coroutine checkFourSysEquipNumCor = null;

    /// <summary>
    /// Waits one second and recounts the bags. Then, for each button entry whose uid is 1045 and
    /// has a registered check, it sets the button to that check's result. A layout is scheduled at
    /// most once, and only if some button changed. The handle is cleared at the end so the next
    /// item change can start another check.
    /// </summary>
    private IEnumerator CheckFourSystemEquipNum()
    {
        yield return WaitForSecondsCache.WaitForSeconds_1;
        RefreshFourSystemBagNum();
        var sysFourList = activityTipsButtons;
        bool needRefreshIconState = false;
        for(int i=0; i<sysFourList.Count; i++)
        {
            ActivityTipsButtonSerializable item = sysFourList[i];
            Func<bool> func = null;
            if (item.uid == 1045
                && checkBagFullFuncDic.TryGetValue(item.uid, out func))
            {
                var needBreakDown = func();
                if (item.buttonGameObject.activeSelf != needBreakDown)
                {
                    if (!needRefreshIconState)
                    {
                        needRefreshIconState = true;
                    }
                    item.buttonGameObject.SetActive(needBreakDown);
                }
            }
        }
        if (needRefreshIconState)
        {
            IconStateChange();
        }
        // 处理完成
        checkFourSysEquipNumCor = null;
    }
    /// <summary>
    /// 背包满检测
    /// </summary>
    /// <returns></returns>
    bool CheckBagFull()
    {
        // True when 5 or fewer free slots remain in the main bag.
        return InterItemDef.GetBagRemainCount() <= 5;
    }

    /// <summary>
    /// Each equipment bag is checked against a fixed 120 slots, and the warning holds when at most
    /// 5 remain: 115 items trips it and 114 do not.
    /// </summary>
    bool CheckBagFull_100()
    {
        return (120 - fourSystemsBagItemNum[100]) <= 5;
    }
    bool CheckBagFull_200()
    {
        return (120 - fourSystemsBagItemNum[200]) <= 5;
    }
    bool CheckBagFull_300()
    {
        return (120 - fourSystemsBagItemNum[300]) <= 5;
    }
    bool CheckBagFull_401()
    {
        return (120 - fourSystemsBagItemNum[401]) <= 5;
    }

    bool CheckBagFull_407()
    {
        return (120 - fourSystemsBagItemNum[407]) <= 5;
    }

    bool CheckBagFull_408()
    {
        return (120 - fourSystemsBagItemNum[408]) <= 5;
    }

    bool CheckBagFull_409()
    {
        return (120 - fourSystemsBagItemNum[409]) <= 5;
    }

    /// <summary>
    /// Pet bag: the size from InterItemDef.PetBagSize minus the pets held, warning at 5 or fewer
    /// free.
    /// </summary>
    bool CheckBagFull_1088()
    {
        return InterItemDef.PetBagSize() - Global.mInterClient.PetItemDic.Count <= 5;
    }

    /// <summary>
    /// Capacity comes from row 1 of the godhood consume table; if that row is missing, the warning
    /// is never raised.
    /// </summary>
    bool CheckBagFull_1139()
    {
        bool isShow = false;
        godhood_consumeDB db = JsonDB.Get_godhood_consumeDB(1);
        if (db != null)
        {
            isShow = (db._bagnum - fourSystemsBagItemNum[1139]) <= 5;
        }
        return isShow;
    }
    /// <summary>
    /// 物品数量变化回调
    /// </summary>
    /// <param name="param"></param>
    void cNotifyItemChange(object param)
    {
        // param must be a Dictionary<string, int> with clientmsg and position keys. Changes
        // flagged with clientmsg 1 skip the refresh.
        Dictionary<string, int> dic = (Dictionary<string, int>)param;
        if(dic["clientmsg"] == 1)
        {
            return;
        }
        RefreshBreakDownIcon(null);

        EquipUtil.IsItemInBag(dic["position"]);
    }
    /// <summary>
    /// 按钮触发的打开系统事件实现
    /// </summary>
    /// <param name="btnObj"></param>
    public void OnBreakDownIconClick(GameObject btnObj)
    {
        // The uid is the text after the last underscore of the button name, so Btn_401 gives 401
        // and opens panel 1146. A name with no underscore is parsed whole. Text that does not
        // parse gives -1 and does nothing, and so does a uid without a case.
        string name = btnObj.name;
        int uid = AFUtil.ParseInt(name.Substring(name.LastIndexOf('_') + 1), -1);
        LoggerHelper.Debug(uid);
        if (uid != -1)
        {
            switch (uid)
            {
                case 100:
                    {
                        SystemOpenUtil.OpenPanel(1234, 1);
                        break;
                    }
                case 200:
                    {
                        SystemOpenUtil.OpenPanel(1235, 1);
                        break;
                    }
                case 300:
                    {
                        SystemOpenUtil.OpenPanel(1039, 1);
                        break;
                    }
                case 401:
                    {
                        SystemOpenUtil.OpenPanel(1146, 1);
                        break;
                    }
                case 407:
                    {
                        SystemOpenUtil.OpenPanel(1270, 1);
                        break;
                    }
                case 408:
                    {
                        SystemOpenUtil.OpenPanel(1271, 1);
                        break;
                    }
                case 409:
                    {
                        SystemOpenUtil.OpenPanel(1258, 1);
                        break;
                    }

                case 1088:
                    {
                        SystemOpenUtil.OpenPanel(uid, -4);
                        break;
                    }
                case 1045:
                    {
                        SystemOpenUtil.OpenPanel(uid);
                        break;
                    }
                case 1139:
                    {
                        SystemOpenUtil.OpenPanel(uid);
                        break;
                    }
            }
        }
    }
    #endregion

    #region 大事件图标类型
    /// <summary>
    /// 展示大事件接口
    /// </summary>
    /// <param name="param"></param>
    private void OnBigNewChangeState(object param)
    {
        // param must be a Dictionary<string, object> with a boxed int eventID. An id seen before
        // is only shown again. A new id gets a clone of mBigNewBtn inside the grid, named with the
        // id so ClickBigNewEventBtn can read it back. The grid is repositioned directly rather
        // than through IconStateChange, so no active count is broadcast here.
        var id = (int)((Dictionary<string, object>)param)["eventID"];
        if (bigNewItemDic.ContainsKey(id))//已经存在了
        {
            GameObjectExpand.AFShow(bigNewItemDic[id].gameObject);
            otherGrid.Reposition();
            return;
        }
        //图标创建
        GameObject tempBig = UnityEngine.Object.Instantiate<GameObject>(mBigNewBtn, otherGrid.transform);
        GameObjectExpand.AFShow(tempBig);
        TransformExpand.AFReset(tempBig.transform);
        tempBig.name = id + "";
        bigdealDB smallTypeDB = JsonDB.Get_bigdealDB(id);
        UIEventListener.Get(tempBig).onClick = ClickBigNewEventBtn;
        bigNewItemDic.Add(id, tempBig);
        if (smallTypeDB != null)
        {
            var iconSprite = tempBig.GetComponentInChildren<UISprite>();
            if (iconSprite != null)
            {
                // If the icon name is in the sprite's atlas, it is used directly. Otherwise the
                // sprite is disabled and a UITexture at the same depth loads the image from the
                // goods icon path.
                if (iconSprite.atlas.GetSprite(smallTypeDB._smll_icon) != null)
                {
                    iconSprite.spriteName = smallTypeDB._smll_icon;
                    iconSprite.MakePixelPerfect();
                }
                else
                {
                    iconSprite.enabled = false;
                    var texture = iconSprite.gameObject.AddComponent<UITexture>();
                    texture.depth = iconSprite.depth;
                    var textureParam = new UITextureParam(texture.gameObject);
                    textureParam.texture = texture;
                    textureParam.texturePath = AssetsManager.data_GoodIconPath + smallTypeDB._smll_icon;
                    textureParam.isMakePixelPerfect = true;
                    UITextureManager.Instance.LoadTexture(textureParam, true);
                }
            }
        }
        otherGrid.Reposition();
    }

    /// <summary>
    /// 点击图标
    /// </summary>
    /// <param name="go"></param>
    void ClickBigNewEventBtn(GameObject go)
    {
        // A positive panel id wins, then the NPC link text; otherwise panel 995 opens with the id
        // as a string.
        var id = StringExpand.AFToInt(go.name);
        var smallTypeDB = JsonDB.Get_bigdealDB(id);
        if (smallTypeDB != null)
        {
            if (smallTypeDB._panelID > 0)
            {
                SystemOpenUtil.OpenPanel(smallTypeDB._panelID, id);
            }
            else if (!string.IsNullOrEmpty(smallTypeDB._npc))
            {
                XmlDataParse.mInstance.ParseLinkText(smallTypeDB._npc, "");
            }
            else
            {
                SystemOpenUtil.OpenPanel(995, id + "");
            }
        }
    }

    /// <summary>
    /// 关闭大事件图标
    /// </summary>
    /// <param name="param"></param>
    private void OnCloseBigNewEvent(object param)
    {
        // Unknown ids are ignored. The clone is destroyed and its entry removed, so a later
        // change-state message for the same id builds a new one.
        var id = (int)param;
        if (bigNewItemDic.ContainsKey(id))
        {
            GameObjectExpand.AFHide(bigNewItemDic[id].gameObject);
            GameObject.Destroy(bigNewItemDic[id].gameObject);
            bigNewItemDic.Remove(id);
            otherGrid.Reposition();
        }
    }

    #endregion
    /// <summary>
    /// 收矿点击
    /// </summary>
    public void ShouKuang_Click()
    {
        SystemOpenUtil.OpenPanel(1155);
    }

    #region 挂机
    /// <summary>
    /// 挂机系统点击
    /// </summary>
    public void OnGuaJiClick()
    {
        GameObjectExpand.AFHide(mGuaji);
        IconStateChange();
        SystemOpenUtil.OpenPanel(1279);
    }
    #endregion


    #region 花语系统
    FlowerSystem.S_C_InformReceIcon S_C_InformReceIcon;
    /// <summary>
    /// 点击红色图标 跳转到花语界面
    /// </summary>
    public void OpenFlowerNotifyClick()
    {
        GameObjectExpand.AFHide(mFlowerNotify);
        IconStateChange();
        UIManager.GetInstance().Open("flowersystemgetpanel", S_C_InformReceIcon);
    }
    #endregion

    #region 求婚系统
    /// <summary>
    /// 点击红色图标 弹出求婚提示面板
    /// </summary>
    public void OpenMarryProposeNotifyClick()
    {
        UIManager.GetInstance().Open("marryproposenotifypanel", recProposeDic);
    }
    /// <summary>
    /// 点击红色图标 跳转求婚界面
    /// </summary>
    /// <param name="go"></param>
    void OpenMarryProposeNotifyClick_mine(GameObject go)
    {
       
    }
    #region 求婚状态改变
    /// <summary>
    /// 改变求婚在主界面显示的状态
    /// 这个方法只是把图标显示与不显示进行切换，开启关闭 x求婚 x存在的流程 由服务器控制
    /// </summary>
    void UpdateMarryProposeNotifyIconStatus(object param)
    {
        // param must be a boxed bool. CommonLuaMsg also calls this directly with true or false,
        // besides the message route.
        bool iCreate = (bool)param;
        mMarryProposeNotify.gameObject.SetActive(iCreate);
        IconStateChange();
    }
    #endregion
    #endregion

    #region 婚礼系统
    MarrySystem.S_C_Ntfy_DisWeddingIcon S_C_Ntfy_DisWeddingIcon;
    /// <summary>
    /// 点击红色图标 跳转到婚礼界面
    /// </summary>
    public void OpenMarryWeddingNotifyClick()
    {
        UIManager.GetInstance().Open("marryweddingnotifypanel");
    }

    /// <summary>
    /// 自动关闭婚礼邀请的图标
    /// </summary>
    /// <param name="closeTime"></param>
    IEnumerator WaitForCloseMarryWeddingNotifyIcon(int closeTime)
    {
        // Counts whole seconds with one-second waits. A closeTime of 0 or less skips the loop and
        // hides the icon at once.
        while (closeTime > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            --closeTime;
        }

        GameObjectExpand.AFHide(mMarryWeddingNotify);
        IconStateChange();
    }
    #endregion

    #region 15天公告
    /// <summary>
    /// 15天公告
    /// </summary>
    public void ShowFifteenDayNoticeUI()
    {
        UIManager.GetInstance().Open("fifteendaynotice", fifteenNoticeDay);
    }
    /// <summary>
    /// 15天公告图标
    /// </summary>
    private void ShowFifteenDayNoticeBtn(object param)
    {
        
    }
    #endregion

    #region 帮派养猪和帮派秘境
    /// <summary>
    /// 点击帮派养猪入口（关闭界面是否还可以通过此接口显示红点提醒）
    /// </summary>
    public void OpenGuildRaisePigNotifyClick()
    {
        LoggerHelper.Debug("主界面图标提醒==帮派养猪");
    }

    /// <summary>
    /// 点击帮派秘境兽入侵提醒
    /// </summary>
    public void OpenGuildMiJingNotifyClick()
    {
        LoggerHelper.Debug("主界面图标提醒==帮派秘境");
    }
    #endregion

    #region 国战相关事宜
    /// <summary>
    /// 改变国战结盟按钮的状态显示
    /// </summary>
    /// <param name="param"></param>
    private void ChangeShowAllyBtn(object param)
    {
        // The button changes only for a non-null param while the nation data says an alliance is
        // possible: it shows for state 1 and hides otherwise. param is read as
        // s_c_country_ally_state, and any other type becomes null under as.
        if (param != null)
        {
            if (ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanAlly())
            {
                var tempPakage = param as s_c_country_ally_state;
                mAllyNationBtn.SetActive(tempPakage.state == 1);
            }
        }
        IconStateChange();
    }
    /// <summary>
    /// 国战结盟按钮
    /// </summary>
    public void OnClickAllyNationBtn()
    {
        SystemOpenUtil.OpenPanel(1313);
        // The button hides on click, before any new state arrives.
        mAllyNationBtn.SetActive(false);
    }
    #endregion

    #region 帮派争霸战
    /// <summary>
    /// 图标显示
    /// </summary>
    /// <param name="param"></param>
    public void IsShowDomainWarIcon(object param)
    {
        // nFlag 0 hides the war icon and any other value shows it. A null param changes nothing
        // but still schedules a layout.
        if (param != null)
        {
            if ((param as GuildDomainWar.S_C_DomainWarBeginIcon).nFlag == 0)
            {
                GameObjectExpand.AFHide(mGuildDomainWar);
            }
            else
            {
                GameObjectExpand.AFShow(mGuildDomainWar);
            }
        }
        IconStateChange();
    }

    /// <summary>
    /// 点击图标
    /// </summary>
    public void OnClickDomainWar()
    {
        // Opens the panel from cached data when it exists. Otherwise it asks the server, and
        // nothing opens from this click.
        if (DataLibrary.BangPaiDuiZhanViewData.DomainWarPanelInfo != null)
        {
            UIManager.GetInstance().Open("warstartpanel", DataLibrary.BangPaiDuiZhanViewData.DomainWarPanelInfo);
        }
        else
        {
            Global.mInterClient.LuaMsg("GuildDomainWar", (int)WINDOW_SERVER_MSG_DEF.C2S_DOMAIN_WAR_PANEL_INFO, "");
        }
    }
    #endregion


    /// <summary>
    /// 资源找回主界面按钮显示状态(默认为隐藏)
    /// </summary>
    /// <param name="showIs"> true 显示 false 隐藏</param>
    public void SettingResLookingIconState(bool showIs = false)
    {
        // Any exception from the toggle is discarded without logging.
        try
        {
            mResLookingBtn.SetActive(showIs);
            IconStateChange();
        }
        catch { }
    }
    /// <summary>
    /// 资源找回按钮点击
    /// </summary>
    public void OnClickResLookingBtnClick()
    {
        SystemOpenUtil.OpenPanel(1194);
    }

    #region 召集令系统
    /// <summary>
    /// 设置召集令按钮显示
    /// </summary>
    public void SettingGuildCallTipBtnState(Summon.S_C_Ntfy_DisSummonIcon data)
    {
        // Matches the packet's item id to one of four button slots; other ids fall through. On a
        // slot's first use, its icon child and label are looked up and cached, and the cached
        // label is what lets UpdateGuildCallTipTimer start ticking that slot. The button shows
        // while the countdown is positive, and the label gets the starting value.
        if (data != null)
        {
            var tempBool = (data.nButtonCountDown.nCountDown > 0);

            LoggerHelper.Debug("召集令按钮数据==计时时间-->"+ data.nButtonCountDown.nCountDown.ToString() + "==nItemId-->" + data.nButtonCountDown.nItemId.ToString());


            switch (data.nButtonCountDown.nItemId)
            {
                case (int)ITEM_ID.GUILD_CALL_ITEM_1:
                    {
                        if (mGuildCallTipBtnIcon1 == null)//查找一次
                        {
                            mGuildCallTipBtnIcon1 = mGuildCallTipBtn1.transform.GetChild(0).gameObject;
                            mGuildCallTipTimerLab1 = mGuildCallTipBtnIcon1.transform.GetComponentInChildren<UILabel>();
                        }
                        mGuildCallTipTime1 = data.nButtonCountDown.nCountDown;
                        mGuildCallTipBtn1.SetActive(tempBool);
                        mGuildCallTipTimerLab1.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime1);
                    }
                    break;
                case (int)ITEM_ID.GUILD_CALL_ITEM_2:
                    {
                        if (mGuildCallTipBtnIcon2 == null)//查找一次
                        {
                            mGuildCallTipBtnIcon2 = mGuildCallTipBtn2.transform.GetChild(0).gameObject;
                            mGuildCallTipTimerLab2 = mGuildCallTipBtnIcon2.transform.GetComponentInChildren<UILabel>();
                        }
                        mGuildCallTipTime2 = data.nButtonCountDown.nCountDown;
                        mGuildCallTipBtn2.SetActive(tempBool);
                        mGuildCallTipTimerLab2.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime2);
                    }
                    break;
                case (int)ITEM_ID.GUILD_CALL_ITEM_3:
                    {
                        if (mGuildCallTipBtnIcon3 == null)//查找一次
                        {
                            mGuildCallTipBtnIcon3 = mGuildCallTipBtn3.transform.GetChild(0).gameObject;
                            mGuildCallTipTimerLab3 = mGuildCallTipBtnIcon3.transform.GetComponentInChildren<UILabel>();
                        }
                        mGuildCallTipTime3 = data.nButtonCountDown.nCountDown;
                        mGuildCallTipBtn3.SetActive(tempBool);
                        mGuildCallTipTimerLab3.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime3);
                    }
                    break;
                case (int)ITEM_ID.ITEM_XIANQI_UNLOCK_DOUBLE_EXP:
                    {
                        if (mGuildCallTipBtnIcon4 == null)//查找一次
                        {
                            mGuildCallTipBtnIcon4 = mGuildCallTipBtn4.transform.GetChild(0).gameObject;
                            mGuildCallTipTimerLab4 = mGuildCallTipBtnIcon4.transform.GetComponentInChildren<UILabel>();
                        }
                        mGuildCallTipTime4 = data.nButtonCountDown.nCountDown;
                        mGuildCallTipBtn4.SetActive(tempBool);
                        mGuildCallTipTimerLab4.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime4);
                    }
                    break;
            }
        }
        IconStateChange();
    }
    /// <summary>
    /// 点击召集令1按钮
    /// </summary>
    public void OnClickGuildCallTipBtn1Click()
    {
        // Opens the summon panel only if saved panel data exists for this slot's item id;
        // otherwise the click does nothing. The other three buttons work the same way.
        Dictionary<int, S_C_UseSummonRet> dic = ModelManager.Instance.Get<SummonPanelViewData>().GetPanelDatas;
        if (dic != null)
        {
            if (dic.ContainsKey((int)ITEM_ID.GUILD_CALL_ITEM_1))
            {
                UIManager.GetInstance().Open("summongetpanel", dic[(int)ITEM_ID.GUILD_CALL_ITEM_1]);
            }
        }
    }
    /// <summary>
    /// 点击召集令2按钮
    /// </summary>
    public void OnClickGuildCallTipBtn2Click()
    {
        Dictionary<int, S_C_UseSummonRet> dic = ModelManager.Instance.Get<SummonPanelViewData>().GetPanelDatas;
        if (dic != null)
        {
            if (dic.ContainsKey((int)ITEM_ID.GUILD_CALL_ITEM_2))
            {
                UIManager.GetInstance().Open("summongetpanel", dic[(int)ITEM_ID.GUILD_CALL_ITEM_2]);
            }
        }
    }
    /// <summary>
    /// 点击召集令3按钮
    /// </summary>
    public void OnClickGuildCallTipBtn3Click()
    {
        Dictionary<int, S_C_UseSummonRet> dic = ModelManager.Instance.Get<SummonPanelViewData>().GetPanelDatas;
        if (dic != null)
        {
            if (dic.ContainsKey((int)ITEM_ID.GUILD_CALL_ITEM_3))
            {
                UIManager.GetInstance().Open("summongetpanel", dic[(int)ITEM_ID.GUILD_CALL_ITEM_3]);
            }
        }
    }
    /// <summary>
    /// 点击仙器解锁双倍经验按钮
    /// </summary>
    public void OnClickGuildCallTipBtn4Click()
    {
        Dictionary<int, S_C_UseSummonRet> dic = ModelManager.Instance.Get<SummonPanelViewData>().GetPanelDatas;
        if (dic != null)
        {
            if (dic.ContainsKey((int)ITEM_ID.ITEM_XIANQI_UNLOCK_DOUBLE_EXP))
            {
                UIManager.GetInstance().Open("summongetpanel", dic[(int)ITEM_ID.ITEM_XIANQI_UNLOCK_DOUBLE_EXP]);
            }
        }
    }
    #endregion
    #region 召集令和入帮召集
    /// <summary>
    /// 召集令按钮
    /// </summary>
    GameObject mGuildCallTipBtnIcon1 = null;
    /// <summary>
    /// Per slot: the cached label, a seconds accumulator fed by Time.deltaTime, and the whole
    /// seconds left. A null label marks a slot that has never received data.
    /// </summary>
    UILabel mGuildCallTipTimerLab1 = null;
    float mGuildCallTipTimer1 = 0.0f;
    int mGuildCallTipTime1 = 0;

    GameObject mGuildCallTipBtnIcon2 = null;
    UILabel mGuildCallTipTimerLab2 = null;
    float mGuildCallTipTimer2 = 0.0f;
    int mGuildCallTipTime2 = 0;

    GameObject mGuildCallTipBtnIcon3 = null;
    UILabel mGuildCallTipTimerLab3 = null;
    float mGuildCallTipTimer3 = 0.0f;
    int mGuildCallTipTime3 = 0;

    GameObject mGuildCallTipBtnIcon4 = null;
    UILabel mGuildCallTipTimerLab4 = null;
    float mGuildCallTipTimer4 = 0.0f;
    int mGuildCallTipTime4 = 0;

    //显示倒计时
    void UpdateGuildCallTipTimer()
    {
        // Repeats the same steps for all four slots. While seconds remain, frame time is summed,
        // and once the sum reaches 1 it resets to 0 and one second is taken off. With 0.4-second
        // frames the sum goes 0.4, 0.8, 1.2, then the count drops and the extra 0.2 is discarded.
        // The button is forced visible while time remains. At 0 or below, the count is set to 0,
        // the label rewritten once and the button hidden, without scheduling a grid reposition.
        if (mGuildCallTipTimerLab1 != null)
        {
            if (mGuildCallTipTime1 > 0)
            {
                mGuildCallTipTimer1 += Time.deltaTime;
                if (mGuildCallTipTimer1 >= 1.0f)
                {
                    mGuildCallTipTimer1 = 0.0f;
                    mGuildCallTipTime1--;
                    mGuildCallTipTimerLab1.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime1);
                }
                if (mGuildCallTipBtn1.activeSelf == false)
                {
                    mGuildCallTipBtn1.SetActive(true);
                }
            }
            else
            {
                if (mGuildCallTipTime1 != 0)
                {
                    mGuildCallTipTime1 = 0;
                    mGuildCallTipTimer1 = 0.0f;
                    mGuildCallTipTimerLab1.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime1);
                }

                if (mGuildCallTipBtn1.activeSelf == true)
                {
                    mGuildCallTipBtn1.SetActive(false);
                }
            }
        }

        if (mGuildCallTipTimerLab2 != null)
        {
            if (mGuildCallTipTime2 > 0)
            {
                mGuildCallTipTimer2 += Time.deltaTime;
                if (mGuildCallTipTimer2 >= 1.0f)
                {
                    mGuildCallTipTimer2 = 0.0f;
                    mGuildCallTipTime2--;
                    mGuildCallTipTimerLab2.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime2);
                }

                if (mGuildCallTipBtn2.activeSelf == false)
                {
                    mGuildCallTipBtn2.SetActive(true);
                }
            }
            else
            {
                if (mGuildCallTipTime2 != 0)
                {
                    mGuildCallTipTime2 = 0;
                    mGuildCallTipTimer2 = 0.0f;
                    mGuildCallTipTimerLab2.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime2);
                }

                if (mGuildCallTipBtn2.activeSelf == true)
                {
                    mGuildCallTipBtn2.SetActive(false);
                }
            }
        }

        if (mGuildCallTipTimerLab3 != null)
        {
            if (mGuildCallTipTime3 > 0)
            {
                mGuildCallTipTimer3 += Time.deltaTime;
                if (mGuildCallTipTimer3 >= 1.0f)
                {
                    mGuildCallTipTimer3 = 0.0f;
                    mGuildCallTipTime3--;
                    mGuildCallTipTimerLab3.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime3);
                }

                if (mGuildCallTipBtn3.activeSelf == false)
                {
                    mGuildCallTipBtn3.SetActive(true);
                }
            }
            else
            {
                if (mGuildCallTipTime3 != 0)
                {
                    mGuildCallTipTime3 = 0;
                    mGuildCallTipTimer3 = 0.0f;
                    mGuildCallTipTimerLab3.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime3);
                }

                if (mGuildCallTipBtn3.activeSelf == true)
                {
                    mGuildCallTipBtn3.SetActive(false);
                }
            }
        }

        if (mGuildCallTipTimerLab4 != null)
        {
            if (mGuildCallTipTime4 > 0)
            {
                mGuildCallTipTimer4 += Time.deltaTime;
                if (mGuildCallTipTimer4 >= 1.0f)
                {
                    mGuildCallTipTimer4 = 0.0f;
                    mGuildCallTipTime4--;
                    mGuildCallTipTimerLab4.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime4);
                }

                if (mGuildCallTipBtn4.activeSelf == false)
                {
                    mGuildCallTipBtn4.SetActive(true);
                }
            }
            else
            {
                if (mGuildCallTipTime4 != 0)
                {
                    mGuildCallTipTime4 = 0;
                    mGuildCallTipTimer4 = 0.0f;
                    mGuildCallTipTimerLab4.text = Global.GetTip("GuildCallTipTimer_Tip", mGuildCallTipTime4);
                }

                if (mGuildCallTipBtn4.activeSelf == true)
                {
                    mGuildCallTipBtn4.SetActive(false);
                }
            }
        }
    }
    #endregion
}
