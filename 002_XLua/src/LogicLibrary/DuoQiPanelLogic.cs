/*
 * Turns server protobuf payloads for sign-up, field, team and end updates into typed objects and
 * rebroadcasts them. Each Update method deserializes one message type from the stream with
 * Global.ProtoDeserialize and sends the result on MsgDispatch under the matching string constant.
 * No state is kept between calls, so the methods can run in any order.
 */
using System.IO;
using AllaNor;
using GrabFlagWar;
using DG.Tweening;

namespace LogicLibrary
{
    /// <summary>
    /// The constants double as message keys, so listeners must subscribe with exactly these strings
    /// to receive the deserialized objects.
    /// </summary>
    public class DuoQiPanelLogic : ModelBase
    {

        //报名玩家数量
        public const string DuoQiPanelData_UpdateSignUpPlayerInfo = "DuoQiPanelData_UpdateSignUpPlayerInfo";
        //报名状态信息
        public const string DuoQiPanelData_UpdateSignUpStatus = "DuoQiPanelData_UpdateSignUpStatus";
        //战场信息
        public const string DuoQiPanelData_UpdateFieldInfo = "DuoQiPanelData_UpdateFieldInfo";

        //更新队伍信息
        public const string DuoQiPanelData_UpdateTeamInfo = "DuoQiPanelData_UpdateTeamInfo";
        //战斗结束信息
        public const string DuoQiPanelData_UpdateEndInfo = "DuoQiPanelData_UpdateEndInfo";
        //报名百分比
        public const string DuoQiPanelData_UpdateSignUpPercent = "DuoQiPanelData_UpdateSignUpPercent";
        //更新倒计时
        public const string DuoQiPanelData_CountDown = "DuoQiPanelData_CountDown";

        public void UpdateSignUpPlayerInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_GetSignUpPlayerInfo>(stream);
            MsgDispatch.SendMsg(DuoQiPanelData_UpdateSignUpPlayerInfo, info);
        }

        public void UpdateSignUpStatus(Stream stream)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_SignUpStatus>(stream);
            MsgDispatch.SendMsg(DuoQiPanelData_UpdateSignUpStatus, info);
        }

        public void UpdateFieldInfo(Stream stream)
        {
            // A null stream returns early, so no field-info message goes out; the other methods
            // pass their stream straight to the deserializer.
            if (stream == null)
                return;
            var info = Global.ProtoDeserialize<Msg_S2C_FieldInfo>(stream);
            MsgDispatch.SendMsg(DuoQiPanelData_UpdateFieldInfo, info);
        }

        public void UpdateTeamInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_UpdateTeamInfo>(stream);
            MsgDispatch.SendMsg(DuoQiPanelData_UpdateTeamInfo, info);
        }

        public void UpdateEndInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_EndInfo>(stream);
            MsgDispatch.SendMsg(DuoQiPanelData_UpdateEndInfo, info);
        }

        /// <summary>
        /// The percent payload is read off the stream and sent under
        /// DuoQiPanelData_UpdateSignUpPercent.
        /// </summary>
        public void UpdateSignUpPercent(Stream stream)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_SiginUpPercent>(stream);
            MsgDispatch.SendMsg(DuoQiPanelData_UpdateSignUpPercent, info);
        }
    }
}
