/*
 * Receives battle-flag server messages as streams, deserializes each into its GrabFlagWar protobuf
 * type, and either opens a UI panel or forwards the result through MsgDispatch. The forwarding
 * uses the message-name constants declared here, so the receiving panels must subscribe under
 * those same names. The match-success flag, set by callers through GetMatchSuccessPanelState,
 * decides whether a player-info update opens that panel or refreshes it in place.
 */
using System.IO;
using InterMsg;
using static GarteRel.StaticData;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 该类旨在处理 界面显示的全部逻辑
    /// </summary>
    public class ZhanJiangDuoQiPanelLogic : ModelBase
    {
        public const string debugLogTitle = "斩将夺旗==";

        public const string DuoQiPanelData_UpdateFieldInfo = "DuoQiPanelData_UpdateFieldInfo";
        public const string DuoQiPanelData_UpdateTeamInfo = "DuoQiPanelData_UpdateTeamInfo";
        public const string DuoQiPanelData_UpdateEndInfo = "DuoQiPanelData_UpdateEndInfo";
        public const string DuoQiPanelData_UpdateSignUpPercent = "DuoQiPanelData_UpdateSignUpPercent";
        public const string DuoQiPanelData_CountDown = "DuoQiPanelData_CountDown";

        /// <summary>
        /// Static, so its value is shared across every instance of this class.
        /// </summary>
        public static bool showCutDownTimeIs;       //是否已经显示了报名倒计时


        bool matchSuccessPanelIsOpen;

        /// <summary>
        /// 是否已经打开匹配成功界面
        /// </summary>
        public bool GetMatchSuccessPanelState
        {
            get
            {
                return matchSuccessPanelIsOpen;
            }

            set
            {
                matchSuccessPanelIsOpen = value;
            }
        }

        /// <summary>
        /// 收到报名状态
        /// </summary>
        public void UpdateSignUpStatus(Stream cmd)
        {
            var serverData = Global.ProtoDeserialize<GrabFlagWar.Msg_S2C_SignUpStatus>(cmd);

            if (serverData == null)
            { return; }

            MyDebugLog("报名状态==" + serverData.nStatus);
            // Status 1 opens the match panel and status -1 shows the match-over alert. Any other
            // status only logs.
            if (serverData.nStatus == 1)
            {
                UIManager.GetInstance().Open("zhanjiangduoqimatchpanel", 107223, 0, null, null, false);
            }
            else if (serverData.nStatus == -1)
            {
                Global.Alert(Global.GetTip("TIP_MATCH_OVER"));
            }
        }

        public void UpdateSignUpPlayerInfo(Stream stream)
        {
            var serverData = Global.ProtoDeserialize<GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo>(stream);

            if (serverData == null)
            { return; }
            
            // Pub confirm windows are closed first, before the match-success panel opens or
            // refreshes.
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.CLOSE_PUBCONFIRMWINDOWS, null, false);//退出队伍

            // With the flag false the success panel is opened with the data; with it true, the
            // already-open panel gets a "RefreshPlayerInfo" message instead.
            if (!GetMatchSuccessPanelState)
            {
                UIManager.GetInstance().Open("zhanjiangmatchsuccesspanel", serverData, 1000, null, null, false);
            }
            else
            {//打开时                
                AllaNor.MsgDispatch.SendMsg("RefreshPlayerInfo",serverData);
            }
        }

        public void UpdateFieldInfo(Stream stream)
        {
            // Only this handler checks its input stream. The team, end and percent handlers
            // deserialize and forward without any null check, even if the result is null.
            if (stream != null)
            {
                var serverData = Global.ProtoDeserialize<GrabFlagWar.Msg_S2C_FieldInfo>(stream);
                AllaNor.MsgDispatch.SendMsg(DuoQiPanelData_UpdateFieldInfo, serverData);
            }
        }

        public void UpdateTeamInfo(Stream stream)
        {
            var serverData = Global.ProtoDeserialize<GrabFlagWar.Msg_S2C_UpdateTeamInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(DuoQiPanelData_UpdateTeamInfo, serverData);
        }

        public void UpdateEndInfo(Stream stream)
        {
            var serverData = Global.ProtoDeserialize<GrabFlagWar.Msg_S2C_EndInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(DuoQiPanelData_UpdateEndInfo, serverData);
        }

        /// <summary>
        /// 收到报名人数百分比
        /// </summary>
        public void UpdateSignUpPercent(Stream stream)
        {
            var serverData = Global.ProtoDeserialize<GrabFlagWar.Msg_S2C_SiginUpPercent>(stream);
            AllaNor.MsgDispatch.SendMsg(DuoQiPanelData_UpdateSignUpPercent, serverData);
        }
        /// <summary>
        /// 打印 log
        /// </summary>
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content, null, false);
        }

        public void MyDebugError(string content = "")
        {
            LoggerHelper.Info(debugLogTitle + content, null, true);
        }
    }
}
