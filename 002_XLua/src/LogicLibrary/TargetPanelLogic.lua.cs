/*
 * Drives the achievement panel's network traffic under the achieve system name. SendMsg maps a
 * message id constant to a request, parsing a page or achievement id from its first parameter. The
 * Update handlers deserialize server replies and republish them on the local dispatcher under the
 * key constants below. The current rank reaches updatePanelRank listeners from two places: the
 * full page data and the standalone rank update.
 */
namespace LogicLibrary
{
    using System.IO;
    using XLua;
    using ProtoBuf;

    public class TargetPanelLogic : ModelBase
    {
        public const string systemName = "achieve";
        /// <summary>
        /// These values serve both as the case labels in SendMsg and as the ids sent to the server,
        /// so changing one changes the request that goes out.
        /// </summary>
        public const int msgId_1 = 100;//总摘要
        public const int msgId_2 = 200;//请求页面详细信息
        public const int msgId_3 = 300;//领取成就
        public const int msgId_4 = 400;//挑战boss
        public const int msgId_5 = 600;//领取页面奖励
        public const int msgId_6 = 700;//请求引导
        /// <summary>
        /// Dispatcher keys; listeners must subscribe with these exact strings, spelling included.
        /// </summary>
        public const string totalPage_Data = "TargetPanelLogic_TotalPage_Data";
        public const string curPage_Data = "TargetPanelLogic_CurPage_Data";
        public const string upCurAchieve_Data = "TargetPanelLogic_UpCurAchieve_Data";
        public const string upRedPoint_Data = "TargetPanelLogic_UpRedPoint_Data";
        public const string upCurPageBtnState = "TargetPanelLoigc_UpCurPageBtnState";
        public const string upTargetTask = "TargetPanelLoigc_UpTargetTask";
        public const string updatePanelRank = "TargetPanelLoigc_UpTargetPanelRank";
        public const string debugLogTitle = "成就系统==";
        /// <summary>
        /// param2 is not read by any case. Ids 100 and 700 send an empty-string payload; 200, 400
        /// and 600 need param1 as a page id and 300 needs it as an achievement id, accepting ints
        /// or numeric strings via ToString. A null or unparsable param1, or an id matching no case
        /// such as 500, sends nothing.
        /// </summary>
        public void SendMsg(int msgId, object param1=null, object param2=null)
        {
            switch(msgId)
            {
                case msgId_1:
                    {
                        Global.SendLuaMsg(systemName, msgId, "");
                    }
                    break;
                case msgId_2:
                    {
                        // Example: SendMsg(200, "3") sends C_S_ReqSinglePage with pageid 3, while
                        // SendMsg(200, "abc") returns without sending.
                        if (param1 != null && int.TryParse(param1.ToString(), out var page))
                        {
                            AchieveSystem.C_S_ReqSinglePage c_S_ReqSinglePage = new AchieveSystem.C_S_ReqSinglePage();
                            c_S_ReqSinglePage.pageid = page;
                            Global.SendLuaMsg(systemName, msgId, c_S_ReqSinglePage);
                        }
                    }
                    break;
                case msgId_3:
                    {
                        // Here param1 is an achievement id, not a page id, and fills AchieveID.
                        if(param1 != null && int.TryParse(param1.ToString(), out var id))
                        {
                            AchieveSystem.C_S_GetAchieveAward c_S_GetAchieveAward = new AchieveSystem.C_S_GetAchieveAward();
                            c_S_GetAchieveAward.AchieveID = id;
                            Global.SendLuaMsg(systemName, msgId, c_S_GetAchieveAward);
                        }
                    }
                    break;
                case msgId_4:
                    {
                        if (param1 != null && int.TryParse(param1.ToString(), out var page))
                        {
                            AchieveSystem.C_S_ChallengeBoss c_S_ChallengeBoss = new AchieveSystem.C_S_ChallengeBoss();
                            c_S_ChallengeBoss.pageid = page;
                            Global.SendLuaMsg(systemName, msgId, c_S_ChallengeBoss);
                        }
                    }
                    break;
                case msgId_5:
                    {
                        if(param1 != null && int.TryParse(param1.ToString(), out var page))
                        {
                            AchieveSystem.C_S_GetPageAward c_S_GetPageAward = new AchieveSystem.C_S_GetPageAward();
                            c_S_GetPageAward.pageid = page;
                            Global.SendLuaMsg(systemName, msgId, c_S_GetPageAward);
                        }
                    }
                    break;
                case msgId_6:
                    {
                        Global.SendLuaMsg(systemName, msgId, "");
                    }
                    break;
            }
        }
        public void UpdateTotalPageData(Stream cmd)
        {
            AchieveSystem.S_C_Achievepreview preview = Global.ProtoDeserialize<AchieveSystem.S_C_Achievepreview>(cmd);
            AllaNor.MsgDispatch.SendMsg(totalPage_Data, preview, true);
        }
        public void UpdateCurPageData(Stream cmd)
        {
            AchieveSystem.S_C_Achievesystem achievesystem = Global.ProtoDeserialize<AchieveSystem.S_C_Achievesystem>(cmd);
            // The rank embedded in the page reply is republished under updatePanelRank, the same
            // key UpdatePanelRank uses, so rank listeners are refreshed whichever of the two
            // replies arrives.
            AllaNor.MsgDispatch.SendMsg(curPage_Data, achievesystem, true);
            AllaNor.MsgDispatch.SendMsg(updatePanelRank, achievesystem.rank, true);
        }
        public void UpdateCurAchieveData(Stream cmd)
        {
            AchieveSystem.S_C_AchieveInfo achieveInfo = Global.ProtoDeserialize<AchieveSystem.S_C_AchieveInfo>(cmd);
            AllaNor.MsgDispatch.SendMsg(upCurAchieve_Data, achieveInfo, true);
        }
        public void UpdateMissionAchieveData(Stream cmd)
        {
        }
        public void UpdateRedPointData(Stream cmd)
        {
            AchieveSystem.S_C_PageLabelRedPoint redPointData = Global.ProtoDeserialize<AchieveSystem.S_C_PageLabelRedPoint>(cmd);
            AllaNor.MsgDispatch.SendMsg(upRedPoint_Data, redPointData, true);
        }
        public void UpdataCurPageBtnState(Stream cmd)
        {
        }
        public void UpdataTargetTask(Stream cmd)
        {
        }
        public void UpdatePanelRank(Stream cmd)
        {
            AchieveSystem.S_C_UpdatePanelRank comp = Global.ProtoDeserialize<AchieveSystem.S_C_UpdatePanelRank>(cmd);
            // A null reply is dropped before comp.rank is read.
            if (comp == null) return;
            AllaNor.MsgDispatch.SendMsg(updatePanelRank, comp.rank, true);
        }
        public void MyDebugLog(string content = "")
        {
        }
        public void MyDebugError(string content = "")
        {
            // Every error message is prefixed with debugLogTitle before going to
            // LoggerHelper.Error.
            LoggerHelper.Error(debugLogTitle + content);
        }
    }
}
