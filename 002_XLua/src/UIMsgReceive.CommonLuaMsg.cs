/*
 * Routes a server message, given as a dictionary with a window id, a talk id and a body stream, to
 * the handler chosen by that pair of ids. Most handlers decode a protobuf body with
 * Global.ProtoDeserialize. The result then opens a panel, goes into shared collections on
 * Global.mInterClient or on this class, or is broadcast through MsgDispatch.SendMsg so views can
 * refresh. Many collection writes use an add-or-replace pattern, so a repeated id overwrites the
 * earlier value. A few handlers read the body as plain ASCII text, and one ignores the body
 * entirely. Any exception thrown inside the dispatch is caught and logged with both ids, and id
 * pairs that match no case are ignored without a log.
 */
using LogicLibrary;
using Plugin;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using XLua;
using AllaNor;

public partial class UIMsgReceive : MonoBehaviour
{
   /// <summary>
   /// The caller must pass a Dictionary&lt;object, object&gt; holding the keys "windowid", "talkid"
   /// and "msg". The casts below run before the try block. A missing key, or a value of another
   /// type, therefore propagates to the caller instead of being logged by the catch at the end.
   /// </summary>
   private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> paramDic = (Dictionary<object, object>)param;
        // Unboxing with (int) needs a boxed Int32. A boxed long or short under "windowid" or
        // "talkid" throws InvalidCastException here, outside the try.
        int windowId = (int)paramDic["windowid"];
        int talkId = (int)paramDic["talkid"];
        Stream msgStream = (Stream)paramDic["msg"];
        // A null body stream skips every handler, including the ones that never read the stream,
        // and nothing is logged.
        if (msgStream != null)
        {
            try
            {
                // The outer switch picks a feature area by window id. Each inner switch picks the
                // message within that area by talk id.
                switch (windowId)
                {
                    case 36:
                        switch (talkId)
                        {
                            // Instance settlement. mPass picks the outcome: 0 is a loss, 1 is a
                            // win, and 2 is a third result that also counts as a win. Each outcome
                            // builds its own set of panel keys.
                            case 1:
                                {
                                    //副本结算
                                    FuBenDisplayInfo.DisPlay passDisplay = Global.ProtoDeserialize<FuBenDisplayInfo.DisPlay>(msgStream);
                                    // A null decode drops the settlement, so no panel opens and no
                                    // close broadcast is sent.
                                    if(passDisplay == null)
                                    {
                                        return;
                                    }
                                    // One dictionary is built per message and filled by whichever
                                    // branch runs. Dictionary.Add throws on a duplicate key, so
                                    // each branch must add every key at most once.
                                    Dictionary<string, object> panelParam = new Dictionary<string, object>();
                                    panelParam.Add("nCopyTypeID", passDisplay.nCopyTypeID);
                                    panelParam.Add("nCopyID", passDisplay.nCopyID);
                                    // "nWin" is true for any mPass of 1 or more. For example,
                                    // mPass 2 gives true. A value of 3 also gives true but matches
                                    // no branch below, so nothing opens.
                                    panelParam.Add("nWin", passDisplay.mPass >= 1);
                                    if (passDisplay.mPass == 0)
                                    {
                                        // Closes any open confirm window before the loss panel
                                        // appears. The mPass 2 branch skips this step.
                                        MsgDispatch.SendMsg(LocalMsgType.CLOSE_PUBCONFIRMWINDOWS, null, false);

                                        // Arena instances use their own loss panel and pass 1000
                                        // as a third argument to Open. The keys are rewards, time,
                                        // countryId (from nParam1) and resultDesc.
                                        if (passDisplay.nCopyTypeID == (int)GlobalEnum.INSTANCE_COPY_TYPE.LEVEL_ARENABATTLE) //竞技场副本
                                        {
                                            panelParam.Add("rewards", passDisplay.mAwards);
                                            panelParam.Add("time", passDisplay.mCountDown);
                                            panelParam.Add("countryId", passDisplay.nParam1);

                                            panelParam.Add("resultDesc", passDisplay.strDesp);
                                            LoggerHelper.Debug("竞技结算==失败==接收数据");
                                            UIManager.GetInstance().Open("jingjifailpanel", panelParam,1000);
                                        }
                                        else
                                        {
                                            panelParam.Add("time", passDisplay.mCountDown);
                                            // "star" is added only for copy id -1 when nParam1 was
                                            // actually sent. "countryId" gets the same nParam1
                                            // either way, so both keys can hold one value.
                                            if (passDisplay.nCopyID == -1 && passDisplay.nParam1Specified)
                                                panelParam.Add("star", passDisplay.nParam1);

                                            panelParam.Add("countryId", passDisplay.nParam1);
                                            panelParam.Add("rewards", passDisplay.mAwards);

                                            // Normal experience instances open the special
                                            // experience panel and return at once. This return
                                            // also skips the "CommTip_Close_Click" broadcast after
                                            // the else block.
                                            if (ModelManager.Instance.Get<ExperiencePanelLogic>().CheckIsNormalExperience(passDisplay.nCopyTypeID))
                                            {
                                                //普通体验副本
                                                SystemOpenUtil.OpenPanel((int)GlobalEnum.SPECIAL_PANEL_ID.NORMAL_EXPERIENCE_PANEL, panelParam);
                                                return;

                                            }
                                            // Every other failed instance falls through to the
                                            // generic "fubenfail" panel with the time, countryId,
                                            // rewards and optional star keys.
                                            UIManager.GetInstance().Open("fubenfail", panelParam);
                                        }
                                        // Reached after an arena loss or a generic loss, but not
                                        // after the early return for normal experience instances.
                                        MsgDispatch.SendMsg("CommTip_Close_Click", null, true);
                                    }
                                    else if (passDisplay.mPass == 1)
                                    {
                                        // The win branch mirrors the loss branch for arenas: same
                                        // four keys, with the "jingjiwinpanel" panel and the same
                                        // extra 1000 argument.
                                        if (passDisplay.nCopyTypeID == (int)GlobalEnum.INSTANCE_COPY_TYPE.LEVEL_ARENABATTLE) //竞技场副本
                                        {

                                            panelParam.Add("rewards", passDisplay.mAwards);
                                            panelParam.Add("time", passDisplay.mCountDown);
                                            panelParam.Add("countryId", passDisplay.nParam1);

                                            panelParam.Add("resultDesc", passDisplay.strDesp);
                                            LoggerHelper.Debug("竞技结算==胜利==接收数据");
                                            UIManager.GetInstance().Open("jingjiwinpanel", panelParam,1000);
                                        }
                                        else
                                        {
                                            // CheckIsAwake is consulted only when nCopyTypeID was
                                            // present in the message. Otherwise the win is handled
                                            // as a non-awake instance.
                                            bool IsAwake = false;
                                            if (passDisplay.nCopyTypeIDSpecified)
                                                IsAwake = ModelManager.Instance.Get<ExperiencePanelLogic>().CheckIsAwake(passDisplay.nCopyTypeID);

                                            if (IsAwake)
                                            {
                                                MsgDispatch.SendMsg(LocalMsgType.CLOSE_PUBCONFIRMWINDOWS, null, false);

                                                // CoinNum is read from this class at the moment the
                                                // message arrives, not taken from the message.
                                                panelParam.Add("coinnum", CoinNum);
                                                panelParam.Add("rewards", passDisplay.mAwards);
                                                panelParam.Add("time", passDisplay.mCountDown);
                                                // The win panels take strDesp under "result", while
                                                // the arena panels take the same field under
                                                // "resultDesc".
                                                panelParam.Add("result", passDisplay.strDesp);
                                                UIManager.GetInstance().Open("awakerewardpanel", panelParam);

                                            }
                                            else
                                            {
                                                // When CheckCopyWinIsUnlock returns true for this
                                                // type, copy id and countdown, this handler opens no
                                                // panel. It only sends the close broadcast below.
                                                if (!CheckCopyWinIsUnlock(passDisplay.nCopyTypeID, passDisplay.nCopyID, passDisplay.mCountDown))
                                                {
                                                    MsgDispatch.SendMsg(LocalMsgType.CLOSE_PUBCONFIRMWINDOWS, null, false);
                                                    panelParam.Add("coinnum", CoinNum);
                                                    panelParam.Add("rewards", passDisplay.mAwards);
                                                    panelParam.Add("time", passDisplay.mCountDown);
                                                    panelParam.Add("result", passDisplay.strDesp);
                                                    // "nParam1" is added only when the field was sent.
                                                    // "star" additionally needs copy id -1, so a regular
                                                    // copy id gets nParam1 but no star.
                                                    if (passDisplay.nParam1Specified)
                                                    {
                                                        panelParam.Add("nParam1", passDisplay.nParam1);
                                                        if (passDisplay.nCopyID == -1)
                                                            panelParam.Add("star", passDisplay.nParam1);
                                                    }
                                                    // "IsWedding" is true only when bIsActivty equals
                                                    // the MARRY team pass type. Any other value,
                                                    // including an unset 0, gives false.
                                                    panelParam.Add("IsWedding", (passDisplay.bIsActivty == (int)GlobalEnum.INSTANCE_TEAM_PASS_TYPE.MARRY));
                                                    // Non-awake wins reuse the same special panel id as
                                                    // normal experience losses. The panel tells them
                                                    // apart by the keys it receives, such as "nWin".
                                                    SystemOpenUtil.OpenPanel((int)GlobalEnum.SPECIAL_PANEL_ID.NORMAL_EXPERIENCE_PANEL, panelParam);
                                                }
                                            }
                                        }
                                        // Sent after every win path, including the case where
                                        // CheckCopyWinIsUnlock opened nothing.
                                        MsgDispatch.SendMsg("CommTip_Close_Click", null, true);
                                    }
                                    else if (passDisplay.mPass == 2)
                                    {
                                        // The mPass 2 result always carries rewards. "time" is
                                        // added only when mCountDown was sent, unlike the other
                                        // branches, which add it unconditionally.
                                        panelParam.Add("rewards", passDisplay.mAwards);
                                        if (passDisplay.mCountDownSpecified)
                                        {
                                            panelParam.Add("time", passDisplay.mCountDown);
                                        }

                                        // "Type_TZ" is 0 only for the ACTIVITY team pass type and
                                        // 1 for every other value. For example, MARRY gives 1 and
                                        // also sets IsWedding.
                                        if (passDisplay.bIsActivty != (int)GlobalEnum.INSTANCE_TEAM_PASS_TYPE.ACTIVITY)
                                            panelParam.Add("Type_TZ", 1);
                                        else
                                            panelParam.Add("Type_TZ", 0);

                                        panelParam.Add("IsWedding", (passDisplay.bIsActivty == (int)GlobalEnum.INSTANCE_TEAM_PASS_TYPE.MARRY));
                                        // Opens the same special panel used by the loss and win
                                        // branches, here without the CoinNum or "nWin"-independent
                                        // reward description keys.
                                        SystemOpenUtil.OpenPanel((int)GlobalEnum.SPECIAL_PANEL_ID.NORMAL_EXPERIENCE_PANEL ,panelParam);
                                        MsgDispatch.SendMsg("CommTip_Close_Click", null, true);
                                    }
                                }
                                break;
                            case 5:
                                {
                                    //魔王攻城回合数
                                    FuBenDisplayInfo.MonRound monRound = Global.ProtoDeserialize<FuBenDisplayInfo.MonRound>(msgStream);
                                    // The decoded round number starts a coroutine on this
                                    // MonoBehaviour. Unity stops the coroutine if the object is
                                    // deactivated or destroyed. A null result throws here and is
                                    // logged by the catch.
                                    StartCoroutine(StartBossTime(monRound.mRound));
                                }
                                break;
                            case 8:
                                {
                                    //弹出面板
                                    FuBenDisplayInfo.WindowTip_1 windowTip = Global.ProtoDeserialize<FuBenDisplayInfo.WindowTip_1>(msgStream);
                                    // Builds a server-driven confirm dialog with a fixed height of
                                    // 350 and the server's title, text and countdown.
                                    TipParam oneParam = new TipParam();
                                    oneParam.Height = 350;
                                    oneParam.Title = windowTip.strTitle;
                                    oneParam.Text = windowTip.strLabel;
                                    oneParam.nCountDown = windowTip.nCountDown;
                                    // nCancel 0 shows a single button labelled strButton. Any
                                    // other value shows strButton on the right and a localized
                                    // cancel on the left. strButtonParam becomes the callback data
                                    // either way.
                                    if (windowTip.nCancel == 0)//没有取消按钮,就是只展示一个按钮
                                    {
                                        oneParam.MButtonFont = windowTip.strButton;
                                        oneParam.isOneButton = true;
                                        string buttonParam = windowTip.strButtonParam;
                                        oneParam.mCallBackData = buttonParam;
                                    }
                                    else
                                    {
                                        oneParam.RButtonFont = windowTip.strButton;
                                        oneParam.LButtonFont = Global.GetTip("C_cancel2");
                                        oneParam.mCallBackData = windowTip.strButtonParam;
                                    }
                                    // The dialog is shown by broadcasting the filled TipParam
                                    // rather than by opening a panel directly.
                                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, oneParam, false);
                                }
                                break;
                            case 11:
                                {
                                    FuBenDisplayInfo.Msg_S2C_Guide_Line_Display guideLine = Global.ProtoDeserialize<FuBenDisplayInfo.Msg_S2C_Guide_Line_Display>(msgStream);
                                    // All three conditions must hold: the server asks to display,
                                    // the current map id is "ghz", and GWDespLogic.isPopWindow is
                                    // set. The panel then opens through the WaitOpenPanel
                                    // coroutine.
                                    if (guideLine.bDisplay && Global.GetMapID() == "ghz" && ModelManager.Instance.Get<GWDespLogic>().isPopWindow)
                                    {
                                        StartCoroutine(WaitOpenPanel((int)WINDOW_ENUM.DESP_VIEW));
                                    }
                                }
                                break;
                        }
                        break;
                    case 37:
                        switch (talkId)
                        {

                            case 2:
                                {
                                    //图标闪烁服务器状态协议
                                    IconOpen.IconBlink iconBlink = Global.ProtoDeserialize<IconOpen.IconBlink>(msgStream);
                                    // Full state replacement: the set is cleared, then rebuilt
                                    // from the list. An empty list leaves no icon blinking after
                                    // the refresh broadcast.
                                    Global.mInterClient.serverOpenEffectDic.Clear();
                                    for (int i = 0; i < iconBlink.tabIconid.Count; i++)
                                    {
                                        AddServerOpenEffectDic(iconBlink.tabIconid[i].nIconid);
                                    }
                                    MsgDispatch.SendMsg(LocalMsgType.ICON_OPEN_EFFECT, null, true);
                                }
                                break;
                            case 3:
                                //单个图表状态
                                {
                                    // Single-icon update: adds one id without clearing, so earlier
                                    // entries stay in place.
                                    IconOpen.IconBlinkID iconBlink = Global.ProtoDeserialize<IconOpen.IconBlinkID>(msgStream);
                                    AddServerOpenEffectDic(iconBlink.nIconid);
                                    MsgDispatch.SendMsg(LocalMsgType.ICON_OPEN_EFFECT, null, true);
                                }
                                break;
                        }
                        break;
                    case 41:
                        switch (talkId)
                        {
                            case 100:
                                {
                                    // Every UI panel is closed before the cross-server request is
                                    // handled, whichever option type arrives.
                                    UIManager.GetInstance().CloseAll();
                                    var request = Global.ProtoDeserialize<ServerInfoProto.ServerCrossRequest>(msgStream);
                                    // iOptType 0 starts the cross-server request immediately. Any
                                    // other value asks the player first through a two-button
                                    // dialog.
                                    if (request.iOptType == 0)
                                    {
                                        // Without a saved "lastserver_id" in PlayerPrefs, nothing
                                        // happens and the player gets no feedback.
                                        if (PlayerPrefs.HasKey("lastserver_id"))
                                        {
                                            // The request event id is stored on this class before
                                            // ReqCrossPlay runs, so it is already set when
                                            // ReqCrossPlay executes.
                                            mServerCrossRequestEventID = request.iRequestEventID;
                                            Global.mInterClient.ReqCrossPlay(request.iMasterServerID, request.iToServerID);
                                        }
                                    }
                                    else
                                    {
                                        TipParam padeInfo = new TipParam();
                                        padeInfo.Title = Global.GetTip("A_U_G_P_L_10119");
                                        // The dialog text depends on where the player is now: one
                                        // text when outside a cross server, another when already
                                        // inside one.
                                        if (!Global.IsInCrossServer())
                                        {
                                            padeInfo.Text = Global.GetTip("TIP_CAOZUONEEDKUAFU");
                                        }
                                        else
                                        {
                                            padeInfo.Text = Global.GetTip("TIP_CAOZUONEEDBACK");
                                        }
                                        padeInfo.LButtonFont = Global.GetTip("C_cancel2");
                                        padeInfo.RButtonFont = Global.GetTip("Sure_tip2");
                                        // The delegate captures the decoded request and runs only
                                        // when the right button is pressed. It re-checks
                                        // "lastserver_id" at that later time.
                                        padeInfo.RCallBack =
                                            delegate ()
                                            {
                                                if (PlayerPrefs.HasKey("lastserver_id"))
                                                {
                                                    mServerCrossRequestEventID = request.iRequestEventID;
                                                    Global.mInterClient.ReqCrossPlay(request.iMasterServerID, request.iToServerID);
                                                }
                                            };

                                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, padeInfo, false);
                                    }
                                }
                                break;
                        }
                        break;
                    case 54:
                        switch (talkId)
                        {//全服拾取
                            case 1:
                                // Global pickup info: the decoded object is handed whole to
                                // "teampickpanel" as its open parameter.
                                TeamPickUp.sPickInfos data = Global.ProtoDeserialize<TeamPickUp.sPickInfos>(msgStream);
                                UIManager.GetInstance().Open("teampickpanel", data);
                                break;
                        }
                        break;
                    case 61:
                        switch (talkId)
                        {
                            // Talk ids 9 and 10 are matched but do nothing. Like every window-61
                            // message, they fall through to the outer break.
                            case 9:
                                { }
                                break;
                            case 10:
                                { }
                                break;
                            case 1:
                                {
                                    GameActivity.NotifyActivitybt data = Global.ProtoDeserialize<GameActivity.NotifyActivitybt>(msgStream);
                                    // Upserts each button's red point count into mRedPointDic, the
                                    // same dictionary window 999 writes. It broadcasts a refresh
                                    // per button id, then once more with -1 after the loop.
                                    foreach (var item in data.btList)
                                    {
                                        if (Global.mInterClient.mRedPointDic.ContainsKey(item.btID))
                                            Global.mInterClient.mRedPointDic[item.btID] = item.nRedPoint;
                                        else
                                            Global.mInterClient.mRedPointDic.Add(item.btID, item.nRedPoint);
                                        MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, item.btID, true);
                                    }
                                    MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, -1, true);
                                }
                                break;
                            case 12:
                                {
                                    GameActivity.NotifybtInfo data = Global.ProtoDeserialize<GameActivity.NotifybtInfo>(msgStream);
                                    // Single-button version of the batch above. It sends only the
                                    // per-id refresh, without the trailing -1 broadcast.
                                    if (Global.mInterClient.mRedPointDic.ContainsKey(data.btID))
                                        Global.mInterClient.mRedPointDic[data.btID] = data.nRedPoint;
                                    else
                                        Global.mInterClient.mRedPointDic.Add(data.btID, data.nRedPoint);

                                    MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, data.btID, true);
                                }
                                break;
                            case 11:
                                {
                                    //从后台获取图片
                                    GameActivity.NotifyIconPic data = Global.ProtoDeserialize<GameActivity.NotifyIconPic>(msgStream);
                                    foreach (var item in data.iconList)
                                    {
                                        // An icon with a nonempty entry id other than "0" is filed
                                        // under that parsed entry id, then under its own nID. For
                                        // example, nID 5 with entry id "0" goes to mSubIcons[5]
                                        // instead.
                                        if (item.nEnterIconIDSpecified && !String.IsNullOrEmpty(item.nEnterIconID) && !item.nEnterIconID.Equals("0"))
                                        {
                                            int iiid = StringExpand.AFToInt(item.nEnterIconID);
                                            if (Global.mInterClient.iconEnterIdDic.ContainsKey(iiid))
                                            {
                                                // The indexer on the inner dictionary adds or
                                                // replaces, so a repeated nID under the same entry
                                                // id keeps only the newest icon.
                                                Global.mInterClient.iconEnterIdDic[iiid][item.nID] = item;
                                            }
                                            else
                                            {
                                                // The first icon for a new entry id creates that
                                                // entry's inner dictionary. Later icons for the same
                                                // entry reuse it.
                                                Dictionary<int, GameActivity.IconPic> iconDic = new Dictionary<int, GameActivity.IconPic>();
                                                iconDic.Add(item.nID, item);
                                                Global.mInterClient.iconEnterIdDic.Add(iiid, iconDic);
                                            }
                                        }
                                        else
                                        {


                                            // Icons without a usable entry id are keyed only by
                                            // nID in the flat mSubIcons map, with the newest copy
                                            // winning.
                                            if (Global.mInterClient.mSubIcons.ContainsKey(item.nID))
                                            {
                                                Global.mInterClient.mSubIcons[item.nID] = item;
                                            }
                                            else
                                            {
                                                Global.mInterClient.mSubIcons.Add(item.nID, item);
                                            }
                                        }
                                    }
                                    // One refresh is broadcast after the whole list is stored, not
                                    // once per icon.
                                    MsgDispatch.SendMsg(LocalMsgType.FRESH_SUB_ICON, null, true);
                                }
                                break;
                            case 7:
                                {
                                    //从后台获取一张图片
                                    GameActivity.NotifySingleIcon data = Global.ProtoDeserialize<GameActivity.NotifySingleIcon>(msgStream);

                                    // Same entry-id split as talk 11, applied to a single icon
                                    // carried in Freshicon.
                                    if (data.Freshicon.nEnterIconIDSpecified && !String.IsNullOrEmpty(data.Freshicon.nEnterIconID) && !data.Freshicon.nEnterIconID.Equals("0"))
                                    {
                                        int iiid = StringExpand.AFToInt(data.Freshicon.nEnterIconID);
                                        if (Global.mInterClient.iconEnterIdDic.ContainsKey(iiid))
                                        {
                                            Global.mInterClient.iconEnterIdDic[iiid][data.Freshicon.nID] = data.Freshicon;
                                        }
                                        else
                                        {
                                            Dictionary<int, GameActivity.IconPic> iconDic = new Dictionary<int, GameActivity.IconPic>();
                                            iconDic.Add(data.Freshicon.nID, data.Freshicon);
                                            Global.mInterClient.iconEnterIdDic.Add(iiid, iconDic);
                                        }
                                    }
                                    else
                                    {
                                        if (Global.mInterClient.mSubIcons.ContainsKey(data.Freshicon.nID))
                                        {
                                            Global.mInterClient.mSubIcons[data.Freshicon.nID] = data.Freshicon;
                                        }
                                        else
                                        {
                                            Global.mInterClient.mSubIcons.Add(data.Freshicon.nID, data.Freshicon);
                                        }
                                    }
                                    MsgDispatch.SendMsg(LocalMsgType.FRESH_SUB_ICON, null, true);
                                }
                                break;
                            case 8:
                                {
                                    //从后台获取一张图片
                                    GameActivity.NotifySingleIcon data = Global.ProtoDeserialize<GameActivity.NotifySingleIcon>(msgStream);
                                    // Only the nPic field is stored, keyed by nID in ZhuanPanDic
                                    // on this class. No refresh is broadcast for this update.
                                    if (ZhuanPanDic.ContainsKey(data.Freshicon.nID))
                                    {
                                        ZhuanPanDic[data.Freshicon.nID] = data.Freshicon.nPic;
                                    }
                                    else
                                    {
                                        ZhuanPanDic.Add(data.Freshicon.nID, data.Freshicon.nPic);
                                    }

                                }
                                break;
                        }
                        break;
                    case 67:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    // All panels are closed first, then the panel whose id the
                                    // server pushed is opened.
                                    UIManager.GetInstance().CloseAll();
                                    PushPanelNamespace.PushPanel data = Global.ProtoDeserialize<PushPanelNamespace.PushPanel>(msgStream);
                                    OpenLastPanel(data.nId);
                                }
                                break;
                            case 2:
                                {
                                    UIManager.GetInstance().CloseAll();
                                    PushPanelNamespace.PushModel data = Global.ProtoDeserialize<PushPanelNamespace.PushModel>(msgStream);
                                    // The fake chat history panel opens with the decoded model as
                                    // its data.
                                    OpenLastPanel((int)WINDOW_ENUM.FAKE_CHAT_HISTORY_PANEL, data);
                                }
                                break;
                        }
                        break;
                    case 69:
                        switch (talkId)
                        {

                            case 1:
                                {
                                    //聊天显示信息 

                                    CommonSpace.ChatItemInfo data = Global.ProtoDeserialize<CommonSpace.ChatItemInfo>(msgStream);
                                    // Chat display info is upserted by nID, so a later message for
                                    // the same id replaces the stored one.
                                    if (Global.mInterClient.ChatShowDic.ContainsKey(data.nID))
                                    {
                                        Global.mInterClient.ChatShowDic[data.nID] = data;
                                    }
                                    else
                                    {
                                        Global.mInterClient.ChatShowDic.Add(data.nID, data);
                                    }
                                }
                                break;
                        }
                        break;
                    case 74:
                        {
                            switch (talkId)
                            {
                                case 1:
                                    {
                                        //跳转面板NPC
                                        Npc.OpenPanel data = Global.ProtoDeserialize<Npc.OpenPanel>(msgStream);
                                        // The server sends a link-text string, and ParseLinkText
                                        // is the step that acts on it to jump to a panel.
                                        XmlDataParse.mInstance.ParseLinkText(data.strPanel);
                                    }
                                    break;
                            }
                        }
                        break;
                    case 78:
                        {
                            switch (talkId)
                            {
                                case 1:
                                    {

                                        //显示版本
                                        SendVersion.S2C_SendVersion data = Global.ProtoDeserialize<SendVersion.S2C_SendVersion>(msgStream);
                                        // The version is stored only when decoding gave a result.
                                        // Listeners then read it from
                                        // Global.mInterClient.nVersion.
                                        if (data != null)
                                        {
                                            Global.mInterClient.nVersion = data.nVersion;

                                            MsgDispatch.SendMsg(LocalMsgType.NOTIFY_SYSTEM_VERSION, null, true);
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                    case 79:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    //系统激活属性
                                    PlayerSystemIDSpace.PlayerSystemVec data = Global.ProtoDeserialize<PlayerSystemIDSpace.PlayerSystemVec>(msgStream);
                                    if (data != null)
                                    {
                                        // Each entry sets the attribute id and level for its
                                        // system id through the indexer, which adds or replaces.
                                        // It sends one change broadcast per entry, so an empty
                                        // list sends none.
                                        for (int i = 0; i < data.InfoList.Count; i++)
                                        {
                                            // mMainCharacter is not checked for null here. A null
                                            // throws and is logged, and any entries after that
                                            // point in the list are skipped.
                                            Global.mInterClient.mMainCharacter.mPlayerSystemDic[data.InfoList[i].nSystemID] = data.InfoList[i].nAttriID;
                                            Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic[data.InfoList[i].nSystemID] = data.InfoList[i].nSystemLevel;
                                            MsgDispatch.SendMsg(LocalMsgType.PLAYERSYSTEM_CHANGE, data.InfoList[i].nSystemID, true);
                                        }
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    //系统激活属性
                                    PlayerSystemIDSpace.PlayerSystemInfo data = Global.ProtoDeserialize<PlayerSystemIDSpace.PlayerSystemInfo>(msgStream);
                                    if (data != null)
                                    {
                                        // Single-system version of the batch above, with the same
                                        // add-or-replace writes and one broadcast.
                                        Global.mInterClient.mMainCharacter.mPlayerSystemDic[data.nSystemID] = data.nAttriID;
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic[data.nSystemID] = data.nSystemLevel;
                                        MsgDispatch.SendMsg(LocalMsgType.PLAYERSYSTEM_CHANGE, data.nSystemID, true);
                                    }
                                }
                                break;
                        }
                        break;
                    case 81:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    DeadHelpSysSpace.DeadHelpResult data = Global.ProtoDeserialize<DeadHelpSysSpace.DeadHelpResult>(msgStream);
                                    // Only nSucess 1 starts the help button's countdown on the
                                    // little map. Any other value is ignored without a message.
                                    if (data.nSucess == 1)
                                    {
                                        littleMap.NeedHelpButtonCountDown();
                                    }
                                }
                                break;
                            case 2:
                                {

                                    //收到其他人求助 
                                    DeadHelpSysSpace.DeadHelpData deadHelpData = Global.ProtoDeserialize<DeadHelpSysSpace.DeadHelpData>(msgStream);
                                    // The expiry is set locally as the current timestamp plus
                                    // _counttimes from DeadHelpSysDB row 1. For example, timestamp
                                    // 1000 and _counttimes 60 give 1060.
                                    deadHelpData.playerInfo.nOsEndTime = TimerManager.GetUnixTimeStamp() + JsonDB.Get_DeadHelpSysDB(1)._counttimes;

                                    // The request is queued on DeadHelpPanel, and the main panel
                                    // then shows the help-other icon.
                                    DeadHelpPanel.AddParam(deadHelpData);
                                    mainPanelIconNotify.ShowHelpOther();
                                }
                                break;
                            case 3:
                                {
                                    // 其他人去帮助的回应结果
                                    DeadHelpSysSpace.ToHelpResult data = Global.ProtoDeserialize<DeadHelpSysSpace.ToHelpResult>(msgStream);
                                    if (data.nSucess == 1)
                                    {
                                        LoggerHelper.Debug("救人成功");
                                        // On success, the answered entry is removed by its index
                                        // and the help panel is closed. The icon is hidden only
                                        // when no pending requests remain.
                                        DeadHelpPanel.DeleteParam(data.nIndex);
                                        UIManager.GetInstance().Close("deadhelppanel");
                                        if (DeadHelpPanel.msgDic.Count == 0)
                                        {
                                            mainPanelIconNotify.CloseHelpOtherIcon();
                                        }
                                        else
                                        {
                                            // With requests still pending, the remaining count is
                                            // only logged and the icon stays visible.
                                            string str = "剩余数量:";
                                            int num = DeadHelpPanel.msgDic.Count;
                                            LoggerHelper.Debug(str + num.ToString());
                                        }
                                    }
                                    else
                                    {
                                        LoggerHelper.Debug("救人失败");
                                    }
                                }
                                break;
                        }
                        break;
                    case 998:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    //传送合法性确认
                                    ServerOperBackClientSpace.ServerOperBack data = Global.ProtoDeserialize<ServerOperBackClientSpace.ServerOperBack>(msgStream);

                                    // The teleport goes ahead only when both nFunc and nSure equal
                                    // 1. Any other combination leaves the player where they are.
                                    if (1 == data.nFunc && 1 == data.nSure)
                                    {
                                        if (DisplayMap.mTarget != null)
                                        {
                                            // Movement and path-finding state is cleared before
                                            // flying, but only when a target exists. Otherwise the
                                            // fly below still runs with that state untouched.
                                            DisplayMap.mTarget.StopAutoMove();

                                            DisplayMap.DigDic = null;
                                            DisplayMap.mStartFindTarget = false;
                                            DisplayMap.mLastFindTargetName = "";
                                            DisplayMap.mLastFindTargetID = 0;
                                            DisplayMap.ResetLastFindData();

                                            // After these three checks, mIsCrossAuto, mIsDoTask
                                            // and mIsDoingTask are all false, whatever their
                                            // previous values.
                                            if (DisplayMap.mIsCrossAuto)
                                            {
                                                DisplayMap.mIsCrossAuto = false;
                                            }

                                            if (DisplayMap.mIsDoTask)
                                            {
                                                DisplayMap.mIsDoTask = false;
                                            }

                                            if (DisplayMap.mIsDoingTask)
                                            {
                                                DisplayMap.mIsDoingTask = false;
                                            }
                                        }
                                        LoggerHelper.Debug("传送地图名称==222==" + mNpcMapFlyName);
                                        // Flies to the map name held in mNpcMapFlyName on this
                                        // class, with zero coordinates and a final argument of 0.
                                        Global.mInterClient.Fly(mNpcMapFlyName, 0f, 0f, 0);
                                    }
                                }
                                break;
                            case 2:
                                {
                                    // 进入地图合法性确认
                                    StreamReader reader = new StreamReader(msgStream);
                                    // This body is plain text, not protobuf. The buffer is sized
                                    // from the stream's full Length and decoded as ASCII.
                                    byte[] buf = new byte[msgStream.Length];
                                    msgStream.Read(buf, 0, (int)msgStream.Length);
                                    string mapCanEnter = System.Text.Encoding.ASCII.GetString(buf);
                                    if(mapCanEnter != null)
                                    {
                                        // "-1" broadcasts false and "0" broadcasts true. Any other
                                        // text, such as "1", sends nothing, so listeners get no
                                        // result.
                                        switch (mapCanEnter)
                                        {
                                            case "-1":
                                                MsgDispatch.SendMsg(LocalMsgType.FLY_BEFORE_CHECK_RESULT, false, false);
                                                break;
                                            case "0":
                                                MsgDispatch.SendMsg(LocalMsgType.FLY_BEFORE_CHECK_RESULT, true, false);
                                                break;
                                        }
                                    }
                                }
                                break;
                            case 3:
                                {//各种情况传送确认
                                    StreamReader reader = new StreamReader(msgStream);
                                    byte[] buf = new byte[msgStream.Length];
                                    msgStream.Read(buf, 0, (int)msgStream.Length);
                                    // Same text protocol as talk 2, but it reports the after-check
                                    // result and logs the received text first.
                                    string result = System.Text.Encoding.ASCII.GetString(buf);
                                    LoggerHelper.Debug("传送地图名称==结果==" + result);
                                    if (result != null)
                                    {
                                        switch (result)
                                        {
                                            case "-1":
                                                MsgDispatch.SendMsg(LocalMsgType.FLY_AFTER_CHECK_RESULT, false, false);
                                                break;
                                            case "0":
                                                MsgDispatch.SendMsg(LocalMsgType.FLY_AFTER_CHECK_RESULT, true, false);
                                                break;
                                        }
                                    }
                                }
                                break;
                            case 4:
                                {
                                    // 服务器名称 地图ID X Y
                                    string[] gpsPosCell = XmlDataParse.mInstance.mGPSPosMsg.Split('_');
                                    XmlDataParse.mInstance.mMapName = gpsPosCell[2];
                                    // If a part is not a valid integer, TryParse writes 0 into the
                                    // out field. A string with fewer than five parts throws and is
                                    // logged by the catch.
                                    int.TryParse(gpsPosCell[3], out XmlDataParse.mInstance.mX);
                                    int.TryParse(gpsPosCell[4], out XmlDataParse.mInstance.mY);
                                    // The fly level is set to 1, and the fly-shoe state is
                                    // broadcast with 0, before GotoGPSPos runs.
                                    XmlDataParse.mInstance.mFlyLevel = 1;
                                    MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                                    XmlDataParse.mInstance.GotoGPSPos();
                                }
                                break;
                        }
                        break;
                    case 999:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    //红点
                                    RedPoint.RedPointMsg data = Global.ProtoDeserialize<RedPoint.RedPointMsg>(msgStream);
                                    // Upserts each window's red point count, broadcasts
                                    // HUODONG_RED_POINT per window id, then sends one
                                    // FRESH_RED_POINT with -1 after the loop.
                                    foreach (var item in data.pointlist)
                                    {
                                        if (Global.mInterClient.mRedPointDic.ContainsKey(item.windowid))
                                            Global.mInterClient.mRedPointDic[item.windowid] = item.redpointnum;
                                        else
                                            Global.mInterClient.mRedPointDic.Add(item.windowid, item.redpointnum);

                                        MsgDispatch.SendMsg(LocalMsgType.HUODONG_RED_POINT, item.windowid, true);
                                    }

                                   
                                    MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, -1, true);
                                }
                                break;
                            case 2:
                                {
                                    // Single-window red point update, broadcast with its own
                                    // window id instead of -1.
                                    RedPoint.RedPointInfo data = Global.ProtoDeserialize<RedPoint.RedPointInfo>(msgStream);
                                    if (Global.mInterClient.mRedPointDic.ContainsKey(data.windowid))
                                        Global.mInterClient.mRedPointDic[data.windowid] = data.redpointnum;
                                    else
                                        Global.mInterClient.mRedPointDic.Add(data.windowid, data.redpointnum);

                                    MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, data.windowid, true);
                                }
                                break;
                        }
                        break;
                    case 1000:
                        {
                            // While a guide is running, every window-1000 message is dropped,
                            // including quick-buy and get-way prompts.
                            if (!ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
                            {
                                switch (talkId)
                                {
                                    case 1:
                                        {
                                            itemnotenough.quickbuy generalgd2 = Global.ProtoDeserialize<itemnotenough.quickbuy>(msgStream);
                                            // The quick-buy payload is the text "itemid_shopid".
                                            // For example, item 3 in shop 7 gives "3_7".
                                            string tip = string.Format("{0}_{1}", generalgd2.itemid, generalgd2.shopid);
                                            MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, tip, true);
                                        }
                                        break;
                                    case 2:
                                        {
                                            itemnotenough.itemgetway acres = Global.ProtoDeserialize<itemnotenough.itemgetway>(msgStream);
                                            Dictionary<string, object> pdetailinfos = new Dictionary<string, object>();
                                            pdetailinfos.Add("typeid", acres.itemid);
                                            // The extra Use button appears only for item type
                                            // 1014, and only when the bag holds at least one at
                                            // the moment the message arrives.
                                            if (acres.itemid == 1014 && InterMsg.InterItemDef.GetItemNumInBag(acres.itemid) > 0)
                                            {
                                                List<UtilButtonParam> buttons = new List<UtilButtonParam>();
                                                UtilButtonParam button = new UtilButtonParam();
                                                button.ButtonFont = Global.GetTip("Use_tip");
                                                button.CallBack = delegate ()
                                                {
                                                    Int32 it = -1;
                                                    // The bag is scanned when the button is clicked, and
                                                    // the last matching slot key is kept. With no match,
                                                    // it stays -1 and no use request is sent.
                                                    foreach (var item in Global.mInterClient.BagItemDic)
                                                    {
                                                        if (item.Value.mTypeID == acres.itemid)
                                                        {
                                                            it = item.Key;
                                                        }
                                                    }
                                                    if (it != -1)
                                                        Global.mInterClient.BagUseItem(it, acres.itemid, 1, 0, 0);
                                                };
                                                buttons.Add(button);
                                                pdetailinfos.Add("buttons", buttons);

                                            }
                                            // The tips view gets the item type id and, only for
                                            // the 1014 case, the button list under "buttons".
                                            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", pdetailinfos, false);
                                        }
                                        break;
                                }

                            }
                        }
                        break;
                    case 1003:
                        {
                            switch (talkId)
                            {
                                case 1:
                                    {
                                        TipsPanelSpace.TipsPanelInfo data = Global.ProtoDeserialize<TipsPanelSpace.TipsPanelInfo>(msgStream);
                                        // The decoded tips info is handed as is to
                                        // HandleTipsPanelInfo.
                                        HandleTipsPanelInfo(data);
                                    }
                                    break;
                            }
                        }
                        break;
                    case 57:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    Plugin.Msg_S2C_Hook_Answer_Result data = Global.ProtoDeserialize<Plugin.Msg_S2C_Hook_Answer_Result>(msgStream);
                                    if (data != null)
                                    {
                                        // The daily answer panel opens with the decoded result
                                        // only when decoding gave a non-null object.
                                        OpenLastPanel((int)WINDOW_ENUM.DAILY_ANSWER, data);
                                    }
                                }
                                break;
                        }
                        break;
                    case 86:
                        switch (talkId)
                        {
                            case 0:
                                {
                                    //最喜欢的 
                                    ConsignmentAuction.SCMsg_Attentions data = Global.ProtoDeserialize<ConsignmentAuction.SCMsg_Attentions>(msgStream);
                                    // Every id in the list is marked as followed. Ids already
                                    // stored but missing from this list keep their previous value.
                                    int iCount = data.aAttents.Count;

                                    for (int i = 0; i < iCount; i++)
                                    {
                                        Int64 iMyConsignmentItemID = (Int64)data.aAttents[i];
                                        if (!Global.mInterClient.mAuctionAttenIDDic.ContainsKey(iMyConsignmentItemID))
                                        {
                                            Global.mInterClient.mAuctionAttenIDDic.Add(iMyConsignmentItemID, true);
                                        }
                                        else
                                        {
                                            Global.mInterClient.mAuctionAttenIDDic[iMyConsignmentItemID] = true;
                                        }
                                    }
                                }
                                break;
                            case 1:
                                {
                                    //商品状态更新
                                    ConsignmentAuction.SCMsg_Goods_Ntfy data = Global.ProtoDeserialize<ConsignmentAuction.SCMsg_Goods_Ntfy>(msgStream);

                                    int iCount = data.goods.Count;
                                    for (int i = 0; i < iCount; i++)
                                    {
                                        ConsignmentAuction.SCMsg_Good dData = data.goods[i];
                                        Int64 iMyConsignmentItemID = (Int64)dData.dConsignmentItemID;
                                        // A positive iItemTypeID means a full record, which
                                        // replaces the stored one. Otherwise the message is a
                                        // partial update merged field by field below.
                                        if (dData.iItemTypeID > 0)
                                        {
                                            if (!Global.mInterClient.mAuctionItemDataDic.ContainsKey(iMyConsignmentItemID))
                                            {
                                                Global.mInterClient.mAuctionItemDataDic.Add(iMyConsignmentItemID, dData);
                                            }
                                            else
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID] = dData;
                                            }
                                        }
                                        else
                                        {
                                            // A partial record for an unknown id is stored as it
                                            // is, so its zero fields stay zero until a later
                                            // update fills them.
                                            if (!Global.mInterClient.mAuctionItemDataDic.ContainsKey(iMyConsignmentItemID))
                                            {
                                                Global.mInterClient.mAuctionItemDataDic.Add(iMyConsignmentItemID, dData);
                                            }
                                            else
                                            {
                                                // Only positive fields, or a nonzero state,
                                                // overwrite the stored record, so a zero cannot
                                                // clear a value. For example, stored price 100 with
                                                // update price 0 keeps 100.
                                                if (dData.iZipNum > 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iZipNum = dData.iZipNum;
                                                }
                                                if (dData.iReserverPrice > 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iReserverPrice = dData.iReserverPrice;
                                                }
                                                if (dData.iCurrentPrice > 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iCurrentPrice = dData.iCurrentPrice;
                                                }
                                                if (dData.iBuyoutPrice > 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iBuyoutPrice = dData.iBuyoutPrice;
                                                }
                                                if (dData.iMyPrice > 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iMyPrice = dData.iMyPrice;
                                                }
                                                if (dData.iState != 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iState = dData.iState;
                                                }
                                                if (dData.iCountDown > 0)
                                                {
                                                    Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iCountDown = dData.iCountDown;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            // Talk ids 2 to 6 and 10 all carry one good and share the
                            // full-or-partial merge used for the batch in talk 1.
                            case 2://拍卖成功
                            case 3://被超价
                            case 4://下架成功
                            case 5://到期(超时结束/一口价成功)
                            case 6:
                            case 10://追加信息
                                {
                                    ConsignmentAuction.SCMsg_Good dData = Global.ProtoDeserialize<ConsignmentAuction.SCMsg_Good>(msgStream);
                                    Int64 iMyConsignmentItemID = (Int64)dData.dConsignmentItemID;
                                    if (dData.iItemTypeID > 0)
                                    {
                                        if (!Global.mInterClient.mAuctionItemDataDic.ContainsKey(iMyConsignmentItemID))
                                        {
                                            Global.mInterClient.mAuctionItemDataDic.Add(iMyConsignmentItemID, dData);
                                        }
                                        else
                                        {
                                            Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID] = dData;
                                        }
                                    }
                                    else
                                    {
                                        if (!Global.mInterClient.mAuctionItemDataDic.ContainsKey(iMyConsignmentItemID))
                                        {
                                            Global.mInterClient.mAuctionItemDataDic.Add(iMyConsignmentItemID, dData);
                                        }
                                        else
                                        {
                                            if (dData.iZipNum > 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iZipNum = dData.iZipNum;
                                            }
                                            if (dData.iReserverPrice > 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iReserverPrice = dData.iReserverPrice;
                                            }
                                            if (dData.iCurrentPrice > 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iCurrentPrice = dData.iCurrentPrice;
                                            }
                                            if (dData.iBuyoutPrice > 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iBuyoutPrice = dData.iBuyoutPrice;
                                            }
                                            if (dData.iMyPrice > 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iMyPrice = dData.iMyPrice;
                                            }
                                            if (dData.iState != 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iState = dData.iState;
                                            }
                                            if (dData.iCountDown > 0)
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[iMyConsignmentItemID].iCountDown = dData.iCountDown;
                                            }
                                        }
                                    }
                                }
                                break;
                            case 20:
                                {
                                    //购买记录  出售记录
                                    ConsignmentAuction.SCMsg_Events_Ntfy data = Global.ProtoDeserialize<ConsignmentAuction.SCMsg_Events_Ntfy>(msgStream);

                                    int iEventType = data.iEventType;
                                    int iCount = data.Events.Count;
                                    // Event type 0 fills mAuctionAucRecordList and type 1 fills
                                    // mAuctionSaleRecordList. Any other type is dropped.
                                    if (iEventType == 0)
                                    {
                                        for (int i = 0; i < iCount; i++)
                                        {
                                            // Each record list is capped at 50 by dropping the
                                            // oldest entry before adding. For example, a list of
                                            // 50 plus 3 new events still holds 50, with the first
                                            // 3 removed.
                                            if (Global.mInterClient.mAuctionAucRecordList.Count >= 50)
                                            {
                                                Global.mInterClient.mAuctionAucRecordList.RemoveAt(0);
                                            }
                                            Global.mInterClient.mAuctionAucRecordList.Add(data.Events[i]);
                                        }
                                    }
                                    else if (iEventType == 1)
                                    {
                                        for (int i = 0; i < iCount; i++)
                                        {
                                            if (Global.mInterClient.mAuctionSaleRecordList.Count >= 50)
                                            {
                                                Global.mInterClient.mAuctionSaleRecordList.RemoveAt(0);
                                            }
                                            Global.mInterClient.mAuctionSaleRecordList.Add(data.Events[i]);
                                        }
                                    }
                                }
                                break;
                            case 100:
                                {
                                    // 关注
                                    ConsignmentAuction.CSMsg_Attention data = Global.ProtoDeserialize<ConsignmentAuction.CSMsg_Attention>(msgStream);


                                    Int64 iConsignmentItemID = (Int64)data.dConsignmentItemID;
                                    // Following an item stores true under its id, adding the entry
                                    // if it is new.
                                    if (Global.mInterClient.mAuctionAttenIDDic.ContainsKey(iConsignmentItemID))
                                    {
                                        Global.mInterClient.mAuctionAttenIDDic[iConsignmentItemID] = true;
                                    }
                                    else
                                    {
                                        Global.mInterClient.mAuctionAttenIDDic.Add(iConsignmentItemID, true);
                                    }
                                }
                                break;
                            case 101:
                                {
                                    // 取消关注
                                    ConsignmentAuction.CSMsg_Attention data = Global.ProtoDeserialize<ConsignmentAuction.CSMsg_Attention>(msgStream);
                                    Int64 iConsignmentItemID = (Int64)data.dConsignmentItemID;
                                    // Unfollowing stores false instead of removing the entry, so
                                    // an unfollowed id stays in the dictionary.
                                    if (Global.mInterClient.mAuctionAttenIDDic.ContainsKey(iConsignmentItemID))
                                    {
                                        Global.mInterClient.mAuctionAttenIDDic[iConsignmentItemID] = false;
                                    }
                                    else
                                    {
                                        Global.mInterClient.mAuctionAttenIDDic.Add(iConsignmentItemID, false);
                                    }
                                }
                                break;
                        }
                        // After any window-86 talk id, even one with no case, the original
                        // parameter dictionary is forwarded to AuctionLogic. An exception inside a
                        // case skips this forward.
                        MsgDispatch.SendMsg("AuctionLogic_CommonLuaMsg", param, true);
                        break;
                    case 106:
                        switch (talkId)
                        {
                            case 1:
                                {
                                    // The dictionary is cleared before decoding. If decoding
                                    // throws, it stays empty. Entries are keyed by role id, so a
                                    // repeated id keeps the last one.
                                    mAllReqFriendInfoDic.Clear();
                                    FriendProto.S_C_SendAllRequestInfo data = Global.ProtoDeserialize<FriendProto.S_C_SendAllRequestInfo>(msgStream);
                                    foreach (FriendProto.sRequestInfo item in data.listInfo)
                                    {
                                        mAllReqFriendInfoDic[item.PlayerInfo.strRoleID] = item.PlayerInfo;
                                    }
                                    //检查右下角按钮显示状态
                                    if (instance.mAllReqFriendInfoDic.Count > 0)
                                    {
                                        mainPanelIconNotify.ShowFriendIcon(true);
                                    }
                                }
                                break;
                        }
                        break;
                    case 2013:
                        switch (talkId)
                        {
                            case 1:
                                //boss活动 更新状态
                                BossMeet.S_C_BossInfo data = Global.ProtoDeserialize<BossMeet.S_C_BossInfo>(msgStream);
                                if (data != null)
                                {
                                    // The boss level is stored on the ghost keyed by the NPC id's
                                    // text. A missing ghost gets a new placeholder holding only
                                    // its id and level.
                                    int iNpcID = data.id;
                                    int nBossLevel = data.nBossLevel;
                                    string strNpcID = iNpcID.ToString();
                                    if (Global.mInterClient.mMap.mGhosts.ContainsKey(strNpcID))
                                    {
                                        Global.mInterClient.mMap.mGhosts[strNpcID].mBossEnhancementLevel = nBossLevel;
                                    }
                                    else
                                    {
                                        InterMsg.InterGhost mGhost = new InterMsg.InterGhost();
                                        mGhost.mID = (uint)iNpcID;
                                        mGhost.mBossEnhancementLevel = nBossLevel;
                                        // The new key comes from the id cast to uint. For
                                        // non-negative ids this matches strNpcID, but -1 gives
                                        // "4294967295".
                                        Global.mInterClient.mMap.mGhosts[mGhost.mID.ToString()] = mGhost;
                                    }
                                }
                                break;
                        }
                        break;
                    case 50:
                        switch (talkId)
                        {
                            case 3:
                                {
                                    //明日任务
                                    qrhl.TomorrowInfo data = Global.ProtoDeserialize<qrhl.TomorrowInfo>(msgStream);
                                    if (data != null)
                                    {
                                        // The fifteen-day notice button gets the server's day
                                        // number and a fixed show flag of true.
                                        Dictionary<string, object> param2 = new Dictionary<string, object>();
                                        param2.Add("day", data.nDay);
                                        param2.Add("show", true);
                                        MsgDispatch.SendMsg(LocalMsgType.IF_SHOW_FIFTEENDAYNOTIC_BTN, param2, true);
                                    }
                                }
                                break;
                        }
                        break;
                    case 2018:
                        switch (talkId)
                        {
                            case 58:
                                {
                                    //广播找情缘信方式的图标
                                    GameActivity2.S_C_WantFindMatePlayerSmallIcon data = Global.ProtoDeserialize<GameActivity2.S_C_WantFindMatePlayerSmallIcon>(msgStream);

                                    // The flag is forwarded unchanged as the broadcast argument,
                                    // and listeners use it to update the icon.
                                    MsgDispatch.SendMsg(LocalMsgType.SHOW_SINGLE_BTN, data.nFlag, true);//刷新图标权限
                                }
                                break;
                        }
                        break;
                    case 1009:
                        {
                            switch (talkId)
                            {
                                case 6:
                                    {
                                        //boss根据积分获得的物品
                                        BossTarget.S_C_BossTargetPoint data = Global.ProtoDeserialize<BossTarget.S_C_BossTargetPoint>(msgStream);
                                        // Both the client and the main character are null-checked
                                        // before the score is written, so an early message is
                                        // dropped quietly.
                                        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
                                        {
                                            Global.mInterClient.mMainCharacter.mBossTreasureScore = data.nPoint;
                                            // The same point value is also stored as the BOSS
                                            // currency amount, through the indexer, which adds or
                                            // replaces.
                                            Global.mInterClient.CurrencyNumDic[(int)GlobalEnum.CURRENCY_TYPE.TYPE_BOSS] = data.nPoint;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                    case 2009:
                        {
                            switch (talkId)
                            {
                                case 29:
                                    {
                                        //尾端抽奖屏蔽状态
                                        Misc.S_C_WeiDuanDengLuState data = Global.ProtoDeserialize<Misc.S_C_WeiDuanDengLuState>(msgStream);
                                        // The state is stored on this class, and the left-top view
                                        // re-checks it at once when that view exists.
                                        weiduanGetAwardState = data.nState;
                                        if (LeftTopControllerView.Instance != null)
                                            LeftTopControllerView.Instance.CheckWeidunOpen();
                                    }
                                    break;
                                case 30:
                                    {
                                        //大玩家抽奖屏蔽状态
                                        Misc.S_C_DaWanJiaState data = Global.ProtoDeserialize<Misc.S_C_DaWanJiaState>(msgStream);
                                        // This state is only stored. No view is refreshed here.
                                        dawanjiaGetAwardState = data.nState;
                                    }
                                    break;
                            }
                        }
                        break;
                    // Window 45 is matched explicitly and does nothing.
                    case 45:
                        break;
                }
            }
            catch (Exception E)
            {
                // The log line holds the window id, talk id, exception message and stack trace.
                // The method then returns normally.
                LoggerHelper.Error(windowId.ToString() + " " + talkId.ToString() + " " + E.Message + "    StackTrace:" + E.StackTrace);
            }
        }
    }
}
