/*
 * Drives the left-side dungeon and activity tip panel. Awake binds the FBTipCtrlData view once,
 * reads activity names from config, gives its click, update and destroy handlers to the view as
 * delegates, then resets the panel through Close. CommonLuaMsg routes server payloads by windowid
 * and talkid, deserializes them, and updates shared fields such as ServerChange, ShowState,
 * LeftText, StringDesp, rankInfo and TipInfo, or passes them to activity-specific methods. Close
 * hides and clears every sub-panel, and OnDestroy removes the MsgDispatch listeners. Most methods
 * here dereference FBTipCtrl, so Awake has to bind it before they can run.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using DataLibrary;
using UnityEngine;
using BossMeet;
using AllaNor;

#endregion

namespace LogicLibrary
{
    public partial class FBTipCtrlLogic
    {
        //初始化
        private void Awake(object param)
        {
            // Setup runs only while FBTipCtrl tests false, so a repeated Awake (the handler
            // OnDestroy removes for "FBTipCtrl_Awake") does nothing once a controller is bound.
            if (!FBTipCtrl)
            {
                // These two calls fill fields from config and run before the controller is
                // assigned, so they must not touch FBTipCtrl.
                InitName();
                InitShowMonsterArr();

                // The cast throws InvalidCastException if param is not an FBTipCtrlData, and setup
                // stops before any delegate is wired.
                FBTipCtrl = (FBTipCtrlData) param;

                //初始化数据
                FBTipCtrl.LogicUpdate = Update;
                // The view object stores these delegates and calls back into this logic through
                // them. Its frame update, destroy and each button or label click all go through
                // the assignments below.
                FBTipCtrl.LogicOnDestroy = OnDestroy;
                FBTipCtrl.LogicButton_Click = Button_Click;
                FBTipCtrl.LogicButton1_Click = Button1_Click;
                FBTipCtrl.LogicButton2_Click = Button2_Click;
                FBTipCtrl.LogicArrow_Click = Arrow_Click;
                FBTipCtrl.LogicLabel_Click = Label_Click;
                FBTipCtrl.LogicGWGCLabel_Click = GWGCLabel_Click;
                FBTipCtrl.LogicGWGCButton_Click = GWGCButton_Click;

                // Close must come after the assignment above because it reads playerTran, BG and
                // other members of FBTipCtrl. It leaves the panel hidden with ShowState at -1 or
                // -2.
                Close();

                // Runs last, so anything done here sees a bound controller that Close has already
                // reset.
                XluaAwake();
            }
        }

        private void XluaAwake()
        {

        }

        /// <summary>
        /// Copies display names from activity_name_configDBDict into the per-activity string
        /// fields, keyed by the entry's _id. If several entries share an id, the one enumerated
        /// last wins. If an id is absent, its field keeps its old value.
        /// </summary>
        private void InitName()
        {
            // Entries whose id is not listed below are not dropped. The default branch hands their
            // names to XluaInitName one at a time.
            foreach (var activityConfigDb in JsonDB.activity_name_configDBDict.Values)
            {
                switch (activityConfigDb._id)
                {
                    case 3:
                        question = activityConfigDb._activity_name;
                        break;
                    case 31:
                        pangu = activityConfigDb._activity_name;
                        break;
                    case 7:
                        guildBoss = activityConfigDb._activity_name;
                        break;
                    case 30:
                        fairyMagicHegemony = activityConfigDb._activity_name;
                        break;
                    case 9:
                        threeBoundaryDuel = activityConfigDb._activity_name;
                        break;
                    case 10:
                        immortalWar = activityConfigDb._activity_name;
                        break;
                    case 11:
                        immortalWorldContending = activityConfigDb._activity_name;
                        break;
                    case 12:
                        guildWar = activityConfigDb._activity_name;
                        break;
                    case 14:
                        hotSpringName = activityConfigDb._activity_name;
                        break;
                    case 17:
                        boss = activityConfigDb._activity_name;
                        break;
                    case 18:
                        wedding = activityConfigDb._activity_name;
                        break;
                    default:
                        XluaInitName(activityConfigDb._activity_name);
                        break;
                }
            }
        }

        /// <summary>
        /// Receives the names of config entries whose _id matched none of the cases in InitName.
        /// </summary>
        private void XluaInitName(string activityName)
        {
            
        }
        
        //销毁
        private void OnDestroy(object param)
        {
            // Unsubscribes both the string-keyed and numeric-keyed messages this logic handles, so
            // a destroyed panel stops reacting to them. Note that WolrdBossUpdateInfo is removed
            // under two keys, "Boss_AttackRank" and World_Boss_LeftPanel_Data.
            MsgDispatch.RemoveListener("FBTipCtrl_Awake", Awake);
            MsgDispatch.RemoveListener("FBTipCtrl_TaskTopClick", TaskTopClick);


            MsgDispatch.RemoveListener(219, CommonLuaMsg);
            MsgDispatch.RemoveListener(175, cNotifyGameMoneyChange);

            // Close doubles as a listener for these messages. Its optional object parameter lets
            // it fit the handler signature.
            MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, Close);
            MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, Close);
            MsgDispatch.RemoveListener(17, Close);

            MsgDispatch.RemoveListener(1000001, DisConnect);
            MsgDispatch.RemoveListener(1073, Close);
            MsgDispatch.RemoveListener("HotSpringLeftPanelData_UpdateMainInfo", HotSpringUpdateMainInfo);
            MsgDispatch.RemoveListener("HotSpringLeftPanelData_UpdateExpInfo", HotSpringUpdateExpInfo);
            MsgDispatch.RemoveListener("HotSpringLeftPanelData_UpdateBossTimeInfo", HotSpringUpdateBossTimeInfo);

            MsgDispatch.RemoveListener("DianFengPanelData_UpdateFieldInfo", FairyMagicHegemonyUpdateFieldInfo);
            MsgDispatch.RemoveListener("DianFengPanelData_UpdateTeamInfo", FairyMagicHegemonyUpdateTeamInfo);
            MsgDispatch.RemoveListener("DianFengPanelData_UpdateEndInfo", FairyMagicHegemonyUpdateEndInfo);


            MsgDispatch.RemoveListener("Boss_AttackRank", WolrdBossUpdateInfo);
            MsgDispatch.RemoveListener(NewBossViewData.SelfCommonBoss_LeadPanleInfo, SelfCommonUpdateInfo);


            MsgDispatch.RemoveListener("DuoQiPanelData_UpdateFieldInfo", ThreeBoundaryDuelUpdateFieldInfo);
            MsgDispatch.RemoveListener("DuoQiPanelData_UpdateTeamInfo", ThreeBoundaryDuelUpdateTeamInfo);
            MsgDispatch.RemoveListener("DuoQiPanelData_UpdateEndInfo", ThreeBoundaryDuelUpdateEndInfo);

            MsgDispatch.RemoveListener(NewBossViewData.World_Boss_LeftPanel_Data, WolrdBossUpdateInfo);
            MsgDispatch.RemoveListener(NewBossViewData.World_Boss_LeftPanel_SingleBoss_Data,
                WolrdBossUpdateSingleInfo);


            MsgDispatch.RemoveListener(NewBossViewData.Power_Boss_LeftPanel_Data, PowerBossUpdateInfo);
            MsgDispatch.RemoveListener(NewBossViewData.Power_Boss_LeftPanel_SingleBoss_Data,
                PowerBossUpdateSingleInfo);


            MsgDispatch.RemoveListener(NewBossViewData.SecretBoss_LeftPanel_Data, SecretBossUpdateInfo);
            MsgDispatch.RemoveListener(NewBossViewData.SecretBoss_LeftPanel_SingleBoss_Data,
                SecretBossUpdateSingleInfo);


            MsgDispatch.RemoveListener("GuildWarPanelLogic_UPDATE_WAR_DATA", GuildWarUpdateMainInfo);
            MsgDispatch.RemoveListener("GuildWarPanelLogic_UPDATE_SCORE_DATA", GuildWarUpdateScoreInfo);
            MsgDispatch.RemoveListener("GuildWarPanelLogic_UPDATE_MONSTER_DATA", GuildWarUpdateMonsterInfo);
            MsgDispatch.RemoveListener("GuildWarPanelLogic_SET_HELP_INFO", GuildWarSetHelpInfo);


            MsgDispatch.RemoveListener("WeddingPanelLogic_UPDATE_WAR_DATA", WeddingUpdateMainInfo);
            MsgDispatch.RemoveListener("WeddingPanelLogic_UPDATE_PROGRESS_DATA", WeddingUpdateProgressInfo);


            MsgDispatch.RemoveListener(NewBossViewData.CrossServer_Task_Boss_Data, CrossServerBossUpdateInfo);
            MsgDispatch.RemoveListener("FBTipCtrl_CloseBossHead", ClearWorldBossLeftPanelData_K6);
            MsgDispatch.RemoveListener("FBTipCtrl_BossHeadActive", ShowK6BossPanel);

            // Map-enter messages route to Process_MAP_ENTER, which may re-seed the tumo boss rank
            // display.
            MsgDispatch.RemoveListener(1071, Process_MAP_ENTER);

            MsgDispatch.RemoveListener("Boss_AttackRank_CountryRank", BianJingBossUpdateInfo_CountryRank);

            MsgDispatch.RemoveListener("CampSystem_UpdateLeftPanel", CampSystem_UpdateLeftPanel);
            // Runs after the fixed list, for listeners removed outside it.
            XluaRemoveListener();
        }

        private void XluaRemoveListener()
        {
            
        }
        
        //状态show
        private void Process_MAP_ENTER(object param)
        {
            // Re-checks the tumo display each time a map is entered.
            CheckIfShowTumoLeft();
        }

        private void CheckIfShowTumoLeft()
        {
            // This is a substring test, so any map id containing "tumohuodong" qualifies. The
            // reset below needs tumoBossLeftPanelView to exist.
            if (Global.mInterClient.mMap.mMap_ID.Contains("tumohuodong"))
            {
                if (tumoBossLeftPanelView != null)
                {
                    // Builds a blank hurt-rank message: extra entries with keys 1, 2 and 3, each
                    // holding "0", and an empty selfRank node. It is sent on "Boss_AttackRank",
                    // the same key WolrdBossUpdateInfo is removed from in OnDestroy, so the rank
                    // display starts from zeros on entry.
                    var info = new S_C_HurtRank();

                    for (int i = 0; i < 3; i++)
                    {
                        var node = new ExtraDataNode();
                        node.nKey = i + 1;
                        node.sVal = "0";
                        info.extra.Add(node);
                    }

                    var rankData = new HurtRankNode();
                    info.selfRank = rankData;
                    MsgDispatch.SendMsg("Boss_AttackRank", info);
                }
            }
        }

        //Lua面板信息
        private void CommonLuaMsg(object param)
        {
            // Payloads that arrive before Awake has bound the controller are ignored.
            if (!FBTipCtrl)
            {
                return;
            }

            // The param must be a Dictionary<object, object> with keys "windowid", "talkid" and
            // "msg". A missing key throws KeyNotFoundException. The id values must be boxed ints,
            // or the unboxing casts throw.
            var data = (Dictionary<object, object>) param;
            var windowid = (int) data["windowid"];
            var talkid = (int) data["talkid"];
            var stream = (Stream) data["msg"];

            // A null stream skips all handling, including the Name_lbl update for window 36.
            if (stream != null)
            {
                // Window 45 is ignored. Windows 36, 1020, 1022 and 1010 are handled here, and any
                // other windowid goes to FBTipsCtrlLua. Inside a window, a talkid with no case
                // does nothing further.
                switch (windowid)
                {
                    case 45:
                        break;
                    case 36:
                        // Set before the talkid switch, so every window-36 payload refreshes the
                        // title. That includes talkids with no case, and cases 12 with index 5 or
                        // 4 that clear it right after.
                        FBTipCtrl.Name_lbl.text = DataLibrary.InstanceDungeonViewData.InstanceDungeonName;
                        switch (talkid)
                        {
                            case 2:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.LeftDisInfo>(stream);

                                if (info == null)
                                {
                                    return;
                                }

                                // The first accepted left-panel payload, while ServerChange is
                                // still false, sets ShowState to 0. Later payloads leave ShowState
                                // as they find it. The same step appears in talkid 25 and in
                                // windows 1020 and 1022.
                                if (!ServerChange)
                                {
                                    ServerChange = true;
                                    ShowState = 0;
                                }

                                // The caption depends on the current map: two map ids get their
                                // own tip text, and any other map uses activityStr.
                                var mapId = Global.GetMapID();
                                if (mapId == "mwmk")
                                {
                                    LeftText = Global.GetTip("HuoDong_LeftDesc_SHHJ");
                                }
                                else if (mapId == "vipboss")
                                {
                                    LeftText = Global.GetTip("N_B_L_10947");
                                }
                                else
                                {
                                    LeftText = activityStr;
                                }

                                // Joins the schedule lines with "@" and no trailing separator, so
                                // ["A","B","C"] gives "A@B@C" and an empty list gives "". After
                                // each append, every run of four spaces is removed from the whole
                                // string, so "Kill    3" becomes "Kill3" and five spaces shrink to
                                // one.
                                StringDesp = "";
                                for (var i = 0; i < info.mSchedule.Count; i++)
                                {
                                    StringDesp += i == info.mSchedule.Count - 1 ? info.mSchedule[i] : info.mSchedule[i] + "@";

                                    StringDesp = StringDesp.Replace("    ", "");
                                }

                                // Acts only on the "mwmk" map; on other maps the call changes
                                // nothing.
                                ChangeLeftBtn2Msg();

                                break;
                            }
                            case 4:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.PassFlag>(stream);
                                if (info == null)
                                {
                                    return;
                                }

                                // A pass flag of 1 hides the panel; any other value leaves it as
                                // is.
                                if (info.mPass == 1)
                                {
                                    Close();
                                }
                                break;
                            }
                            case 12:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.RankInfos>(stream);
                                LoggerHelper.Debug("任务栏==值==" + info.mType+"=="+threeBoundaryDuel);


                                // iIndex 5, 3, 4 and 2 go to their activity handlers and return.
                                // Indexes 5 and 4 first blank the title that was set above.
                                if (info.iIndex == 5)
                                {
                                    FBTipCtrl.Name_lbl.text = "";
                                    FairyMagicHegemonyMainInfo(info);
                                    return;
                                }
                                if (info.iIndex == 3)
                                {
                                    ThreeBoundaryDuelMainInfo(info);
                                    return;
                                }

                                if (info.iIndex == 4)
                                {
                                    FBTipCtrl.Name_lbl.text = "";
                                    PanguMainInfo(info);
                                    return;
                                }

                                if (info.iIndex == 2)
                                {
                                    GuildBossMainInfo(info);
                                    return;
                                }

                                // Any other index is kept in rankInfo so that a later talkid 13
                                // can attach its rank list.
                                rankInfo = info;
                                break;
                            }
                            case 13:
                            {
                                // Depends on order: talkid 12 must have stored rankInfo first. If
                                // it has not, or HideAllPanel has since cleared it, the list is
                                // dropped and nothing is shown.
                                var infoList = Global.ProtoDeserialize<FuBenDisplayInfo.InfoList>(stream);
                                if (rankInfo == null)
                                {
                                    break;
                                }
                                rankInfo.mRankInfo = infoList;
                                ShowTotalInfo();
                                break;
                            }
                            case 15:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.VecLeftTipsInfo>(stream);
                                // nActivity 1 is only stored. A non-null TipInfo switches
                                // GetHeight to its fixed-height branch. Value 2 goes to the
                                // immortal-war handler, and anything else to SetVecLeftTipsInfo.
                                if (info.nActivity == 1)
                                {
                                    TipInfo = info;
                                }
                                else if (info.nActivity == 2)
                                {
                                    ImmortalWarMainInfo(info);
                                }
                                else
                                {
                                    SetVecLeftTipsInfo(info);
                                }

                                break;
                            }
                            case 16:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.DisPlayRank>(stream);
                                // Packs the countdown, awards, title and subtitle under the keys
                                // "time", "rewards", "title" and "otherTip". It then opens panel
                                // 992 with them.
                                var param1 = new Dictionary<string, object>();
                                param1.Add("time", info.mCountDown);
                                param1.Add("rewards", info.mAwards);
                                param1.Add("title", info.strTitle);
                                param1.Add("otherTip", info.strSubTitle);
                                SystemOpenUtil.OpenPanel(992, param1);
                                break;
                            }
                            case 17:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.DisPlayPicTips>(stream);

                                // Tips that arrive while immortalWarTopPanelData is null are
                                // discarded, not queued.
                                if (immortalWarTopPanelData != null)
                                {
                                    immortalWarTopPanelData.AddTip(info);
                                }

                                break;
                            }
                            case 18:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.TopScoreInfo>(stream);
                                ImmortalWarTopInitTopScore(info);
                                break;
                            }
                            case 19:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.TopScoreAwardInfo>(stream);
                                ImmortalWarTopInitItem(info);
                                break;
                            }
                            case 21:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.GuildScoreDisPanel>(stream);
                                ImmortalWarScoreTextInfo(info);
                                break;
                            }
                            case 25:
                            {
                                var info = Global.ProtoDeserialize<FuBenDisplayInfo.S_C_CopyLeftDisplayCommon>(stream);
                                if (info == null)
                                {
                                    return;
                                }

                                if (!ServerChange)
                                {
                                    ServerChange = true;
                                    ShowState = 0;
                                }

                                // Talkid 25 uses the generic dungeon caption and fills the common
                                // left item list from infoList.
                                LeftText = Global.GetTip("HuoDong_LeftDesc_Fuben");
                                SetCommonLeftItem(info.infoList);
                                break;
                            }
                        }
                        break;
                    case 1020:
                        switch (talkid)
                        {
                            case 3:
                            {
                                // The award list is replaced before the payload is read, so it is
                                // rebuilt even if deserialization later yields null. If config
                                // entry 1 is missing, the list stays empty.
                                DataLibrary.InstanceDungeonViewData.InstanceDungeonAward =
                                    new List<CommonAwardInfo>();
                                var guildSecretPlaceCfgDb = JsonDB.Get_GuildSecretPlaceCfgDB(1);
                                if (guildSecretPlaceCfgDb != null)
                                {
                                    var passAwards = guildSecretPlaceCfgDb._passAwards;
                                    string[] passAwardsArr;
                                    // Awards are separated by '|' and each is "typeId;num". For
                                    // example, "1001;5|1002;10" gives two awards, (1001, 5) and
                                    // (1002, 10). An entry whose two fields do not both parse as
                                    // int is skipped.
                                    if (passAwards.Contains("|"))
                                    {
                                        passAwardsArr = passAwards.Split('|');
                                    }
                                    else
                                    {
                                        passAwardsArr = new string[] {passAwards};
                                    }


                                    for (var i = 0; i < passAwardsArr.Length; i++)
                                    {
                                        var awardArr = passAwardsArr[i].Split(';');
                                        int index;
                                        int value;
                                        if (int.TryParse(awardArr[0], out index) && int.TryParse(awardArr[1], out value))
                                        {
                                            var typeId = index;
                                            var count = value;
                                            var ai = new CommonAwardInfo();
                                            ai.typeId = typeId;
                                            ai.num = count;
                                            DataLibrary.InstanceDungeonViewData.InstanceDungeonAward.Add(ai);
                                        }
                                    }
                                }


                                var info = Global.ProtoDeserialize<GuildActivity.S_C_GuildSecretPlaceLeftData>(stream);
//                                展示左侧内容：

                                if (info == null)
                                {
                                    return;
                                }

                                if (!ServerChange)
                                {
                                    ServerChange = true;
                                    ShowState = 0;
                                }

                                // Both the shared dungeon name and the label are set, so other
                                // readers of InstanceDungeonName see the secret-place title.
                                DataLibrary.InstanceDungeonViewData.InstanceDungeonName =
                                    Global.GetTip("BpAct_MiJing_5");
                                FBTipCtrl.Name_lbl.text = DataLibrary.InstanceDungeonViewData.InstanceDungeonName;

                                StringDesp = "";

                                // Builds "refresh text@kill text" followed by a newline. The kill
                                // text is formatted from nKillNum and nTotalNum.
                                StringDesp = Global.GetTip("BpAct_MiJing_6", info.nRefreshTimes);
                                StringDesp += "@" + Global.GetTip("BpAct_MiJing_7", info.nKillNum, info.nTotalNum) + "\n";
                                ChangeLeftBtn2Msg();
                                break;
                            }
                        }

                        break;
                    case 1022:
                        switch (talkid)
                        {
                            case 8:
                            {
                                // Stores the quality that talkid 9 uses to pick its award group.
                                // If 9 arrives before any 8, nQuality holds whatever value it had
                                // before.
                                var info = Global.ProtoDeserialize<RaisePigs.S_C_CopyQuality>(stream);
                                nQuality = info.nQuality;
                                LoggerHelper.Debug("养猪副本品质==" + nQuality);
                            }
                                break;
                            case 9:
                            {
                                LoggerHelper.Debug("养猪副本左侧边框数据==111");
                                
                                DataLibrary.InstanceDungeonViewData.InstanceDungeonAward =
                                    new List<CommonAwardInfo>();
                                var guildRaisePigCopyDb = JsonDB.Get_GuildRaisePigCopyDB(1);
                                if (guildRaisePigCopyDb != null)
                                {
                                    // Quality groups are separated by '#', each written
                                    // "quality*awards", with awards in the "typeId;num|typeId;num"
                                    // form. With nQuality 2 and "1*1001;5#2*1001;8|1002;1", the
                                    // first group is passed over and the second yields (1001, 8)
                                    // and (1002, 1).
                                    var passAwards = guildRaisePigCopyDb._passAwards;
                                    string[] passAwardsArr;
                                    if (passAwards.Contains("#"))
                                    {
                                        passAwardsArr = passAwards.Split('#');
                                    }
                                    else
                                    {
                                        passAwardsArr = new string[] {passAwards};
                                    }

                                    // The current quality is pushed to BangPaiActivityPanelLogic
                                    // before parsing, even if no group matches.
                                    var panel = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
                                    panel.pigCopyQuality = nQuality;
                                    
                                    for (var i = 0; i < passAwardsArr.Length; i++)
                                    {
                                        var awardGroup = passAwardsArr[i].Split('*');
                                        int passScort;
                                        if (int.TryParse(awardGroup[0], out passScort))
                                        {
                                            if (nQuality == passScort)
                                            {
                                                var pigAwardArr = awardGroup[1].Split('|');
                                                foreach (var award in pigAwardArr)
                                                {
                                                    var awardArr = award.Split(';');
                                                    int index;
                                                    int value;
                                                    if (int.TryParse(awardArr[0], out index) &&
                                                        int.TryParse(awardArr[1], out value))
                                                    {
                                                        var typeId = index;
                                                        var count = value;
                                                        var ai = new CommonAwardInfo();
                                                        ai.typeId = typeId;
                                                        ai.num = count;
                                                        DataLibrary.InstanceDungeonViewData.InstanceDungeonAward
                                                            .Add(ai);
                                                    }
                                                }

                                                // Leaves the group loop at the first group whose
                                                // quality matches, so a later duplicate quality adds
                                                // nothing.
                                                break;
                                            }
                                        }
                                    }
                                }


                                // A null payload is only logged. The award list rebuilt above
                                // stays, and the labels keep their old text.
                                var info = Global.ProtoDeserialize<RaisePigs.S_C_SendCopyLeftData>(stream);
//                                展示左侧内容：
                                if (info != null)
                                {
                                    if (!ServerChange)
                                    {
                                        ServerChange = true;
                                        ShowState = 0;
                                    }

                                    DataLibrary.InstanceDungeonViewData.InstanceDungeonName =
                                        Global.GetTip("RaiseTip_Tip_24");
                                    FBTipCtrl.Name_lbl.text =DataLibrary.InstanceDungeonViewData.InstanceDungeonName;

                                    StringDesp = "";

                                    // Same layout as the secret-place text: refresh count, then
                                    // "@" and kill over total, ending with a newline.
                                    StringDesp = Global.GetTip("RaiseTip_Tip_25", info.nRefreshTimes);
                                    StringDesp += "@" + Global.GetTip("RaiseTip_Tip_26", info.nKillNum, info.nTotalNum) + "\n";
                                    LoggerHelper.Debug("养猪副本左侧边框数据==222==" +info.nRefreshTimes+"=="+info.nKillNum+"=="+info.nTotalNum);
                                    ChangeLeftBtn2Msg();
                                }
                                else
                                {
                                    LoggerHelper.Debug("养猪副本左侧边框数据==111==数据为空");
                                }
                            }
                                break;
                            case 10:
                            {
                                var info = Global.ProtoDeserialize<RaisePigs.S_C_CopyDisplay>(stream);
                                // The end-of-copy summary opens as a separate UI panel and does
                                // not touch the left panel's state.
                                UIManager.GetInstance().Open("bangpaimijingoverpanel", info);
                                break;
                            }
                        }
                        break;
                    case 1010:
                    {
                        switch (talkid)
                        {
                            case 101:
                            {
                                // The payload is kept in a field, and
                                // InitGodPowerBossLeftPanelData reads it from there.
                                godpowerBossLeftData =
                                    Global.ProtoDeserialize<GodPowerEquip.S_C_LeadPanelData>(stream);
                                InitGodPowerBossLeftPanelData();
                                break;
                            }
                        }

                        break;
                    }
                    default:
                        // The raw stream is passed through undeserialized, together with its ids.
                        FBTipsCtrlLua(windowid, talkid, stream);
                        break;
                }
            }
        }

        #region 按钮相关
        
        /// <summary>
        /// Only on the "mwmk" map: sets the second button's text to explainStr, and registers the
        /// MWMK help content the first time. isMWMKSetHelpMsg then blocks repeated SetHelpMsg
        /// calls.
        /// </summary>
        private void ChangeLeftBtn2Msg()
        {
            if (Global.GetMapID() == "mwmk")
            {
                FBTipCtrl.Button2Font.text = explainStr;
                if (!isMWMKSetHelpMsg)
                {
                    SetHelpMsg((int)eHelpPanelContent.MWMKSHBSLabel, true);
                    isMWMKSetHelpMsg = true;
                }
            }
        }

        #endregion

        #region 左侧边框相关

        /// <summary>
        /// Collapses the two-button row into one: hides the second button, clears its text and
        /// widens the first to 220 while keeping its height.
        /// </summary>
        private void SetLongBg()
        {
            GameObjectExpand.AFHide(FBTipCtrl.buttonSpr2.gameObject);
            FBTipCtrl.Button2Font.text = "";
            FBTipCtrl.buttonSpr1.SetDimensions(220, FBTipCtrl.buttonSpr1.height);
        }

        private void FBTipsCtrlLua(int windowid, int talkid, Stream stream)
        {
        }

        private void SetVecLeftTipsInfo(FuBenDisplayInfo.VecLeftTipsInfo info)
        {
        }

        /// <summary>
        /// Shows the background at leftBgWidth by leftHelpBgHeight. The NGUI collider update comes
        /// after the resize so the click area matches the new size.
        /// </summary>
        private void SetBG()
        {
            GameObjectExpand.AFShow(FBTipCtrl.BG.gameObject);
            FBTipCtrl.BG.width = leftBgWidth;
            FBTipCtrl.BG.height = leftHelpBgHeight;
            NGUITools.UpdateWidgetCollider(FBTipCtrl.BG.gameObject);
        }

        private void SetBG(int height)
        {
            GameObjectExpand.AFShow(FBTipCtrl.BG.gameObject);
            FBTipCtrl.BG.width = leftBgWidth;
            FBTipCtrl.BG.height = leftHelpBgHeight;
            NGUITools.UpdateWidgetCollider(FBTipCtrl.BG.gameObject);
        }

        /// <summary>
        /// Like SetBG, but the height comes from the argument, for callers that have measured
        /// content, for example with GetHeight.
        /// </summary>
        private void SetBG_1(int height)
        {
            GameObjectExpand.AFShow(FBTipCtrl.BG.gameObject);
            FBTipCtrl.BG.width = leftBgWidth;
            FBTipCtrl.BG.height = height;
            NGUITools.UpdateWidgetCollider(FBTipCtrl.BG.gameObject);
        }

        /// <summary>
        /// Uses leftHelpBgWidth rather than leftBgWidth, with leftHelpBgHeight for the height.
        /// </summary>
        private void SetBG(int _width, int _height, Vector3 localPos)
        {
            GameObjectExpand.AFShow(FBTipCtrl.BG.gameObject);
            FBTipCtrl.BG.width = leftHelpBgWidth;
            FBTipCtrl.BG.height = leftHelpBgHeight;
            NGUITools.UpdateWidgetCollider(FBTipCtrl.BG.gameObject);
        }

        /// <summary>
        /// 重置成默认提示按钮的背景大小
        /// </summary>
        private void ResetHelpDefaultBg()
        {
        }

        /// <summary>
        /// 获取高度
        /// </summary>
        private int GetHeight(bool isBG = true)
        {
            // With neither rankInfo nor TipInfo set, the height is the sum of the active,
            // non-empty labels in AllLabels, taken in dictionary order.
            var height = 0;
            if (rankInfo == null && TipInfo == null)
            {
                int labelCount = 0;
                foreach (var label in AllLabels.Values)
                {
                    if (labelCount < AllLabels.Count && ( label != null && label.gameObject.activeSelf && !string.IsNullOrEmpty(label.text)))
                    {
                        height += label.height;
                        labelCount++;
                        // With isBG, the sum stops early. For the boss caption it stops after the
                        // ninth counted label: labelCount reaches 9 and the loop breaks with nine
                        // heights added. Otherwise it stops once the sum exceeds 164, keeping the
                        // label that crossed it. Labels of 60 give 60, 120, 180, so the result is
                        // 180.
                        if (isBG)
                        {
                            if (LeftText == bossStr)
                            {
                                if (labelCount > 8)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (height > 164)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Rank or tip mode uses a fixed 122 plus 56 for each reward beyond two. Four
                // rewards give 122 + 2*56 = 234, and a TipInfo with no rankInfo gives 122.
                height = 122;
                if (rankInfo != null && rankInfo.mRewardInfo != null && rankInfo.mRewardInfo.Count > 2)
                {
                    height += (rankInfo.mRewardInfo.Count - 2)*56;
                }
            }

            return height;
        }

        #endregion

        /// <summary>
        /// Resets the panel to its hidden state. It runs from Awake, from the close and
        /// back-to-login messages, on a pass flag of 1 and on disconnect, and the param is not read
        /// here.
        /// </summary>
        private void Close(object param = null)
        {
            // Records the hidden state as -2 inside a cross-server session and -1 otherwise, so
            // later code can tell the two apart.
            ShowState = Global.IsInCrossServer() ? -2 : -1;

            // Unity defers Object.Destroy until the end of the frame, so childCount does not
            // shrink while this loop runs and indexing by i reaches every child.
            for (var i = 0; i < FBTipCtrl.playerTran.childCount; i++)
            {
                UnityEngine.Object.Destroy(FBTipCtrl.playerTran.GetChild(i).gameObject);
            }

            CampDicList.Clear();

            // HideAllPanel also nulls rankInfo and TipInfo, so a talkid 13 that follows is dropped
            // and GetHeight falls back to label mode.
            HideAllPanel();
            activityMsgDic.Clear();
            ClearLeftItem();
            ClearHotSpringData();
            ClearFairyMagicHegemonyData();
            ClearThreeBoundaryDuelData();
            ClearPanguData();
            // These clear methods are also message handlers (ClearWorldBossLeftPanelData_K6 serves
            // "FBTipCtrl_CloseBossHead"), hence the null argument.
            ClearWorldBossLeftPanelData_K6(null);
            ClearTumoBossLeftPanelData_K6(null);
            ClearSecretBossLeftPanelData();


            ClearGodPowerBossLeftPanelData(null);
            ClearImmortalWarLeftPanelData();
            ClearGuildBossLeftPanelData();
            ClearGuildWarLeftPanelData();
            ClearWeddingPanelData();
            ClearMWMKData();
            ClearCampWarLeftPanelData();
            
            // Asks the task tracker to show again, since the left panel no longer occupies its
            // place.
            MsgDispatch.SendMsg(LocalMsgType.SET_TASK_ACTIVE, true, true);

            // littleMap may not exist yet, for example during the first Close from Awake, hence
            // the check.
            if (Global.uiMsgReceive.littleMap != null)
            {
                Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(true);
            }

            XluaClose(param);
        }

        private void XluaClose(object param = null)
        {
        }

        /// <summary>
        /// Hides every left-panel container and the background but shows TopObj, and drops rankInfo
        /// and TipInfo so that no stale rank or tip data carries over.
        /// </summary>
        private void HideAllPanel()
        {
            GameObjectExpand.AFHide(FBTipCtrl.newPanel);
            GameObjectExpand.AFHide(FBTipCtrl.newPanel_go);
            GameObjectExpand.AFHide(FBTipCtrl.LabelTran.gameObject);
            GameObjectExpand.AFHide(FBTipCtrl.leftCommon_go);
            GameObjectExpand.AFHide(FBTipCtrl.BG.gameObject);
            GameObjectExpand.AFShow(FBTipCtrl.TopObj);
            rankInfo = null;
            TipInfo = null;
        }


        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        //判断连接服务器失败
        private void DisConnect(object param)
        {
            // The param must be a boxed int status. Any status other than SOCKET_START hides the
            // panel.
            int status = (int) param;
            if (status != (int) Global.SOCKET_START)
            {
                Close();
            }
        }
    }
}
