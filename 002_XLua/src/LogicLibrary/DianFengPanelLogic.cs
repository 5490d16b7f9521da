/*
 * Turns server protobuf payloads for one panel into local broadcasts. Each Update method
 * deserializes a single message type from the stream with Global.ProtoDeserialize and sends the
 * result through MsgDispatch under the matching key constant, passing false as the last argument.
 * The class keeps no state between calls. Views must subscribe using the constant values, which
 * sometimes differ in spelling from the constant names.
 */
using System.IO;
using ProtoBuf;
using LogicLibrary;
using PeakednessFight;
using AllaNor;

namespace LogicLibrary
{
    public class DianFengPanelLogic : ModelBase
    {
        public const string DianFengPanelData_UpdateSignUpPlayerInfo = "DianFengPanelData_UpdateSignUpPlayerInfo";
        public const string DianFengPanelData_UpdateSignUpStatus = "DianFengPanelData_UpdateSignUpStatus";
        public const string DianFengPanelData_UpdateFieldInfo = "DianFengPanelData_UpdateFieldInfo";
        public const string DianFengPanelData_UpdateTeamInfo = "DianFengPanelData_UpdateTeamInfo";
        public const string DianFengPanelData_UpdateEndInfo = "DianFengPanelData_UpdateEndInfo";
        /// <summary>
        /// The string value reads "SiginUp", unlike the constant name, so listeners that match by
        /// literal must use this spelling.
        /// </summary>
        public const string DianFengPanelData_UpdateSignUpPercent = "DianFengPanelData_UpdateSiginUpPercent";
        public const string DianFengPanelData_CountDown = "DianFengPanelData_CountDown";
        public const string DianFengPanelData_OpenPanel = "DianFengPanelData_OpenPanel";
        public const string DianFengPanelData_FirstState = "DianFengPanelData_FirstState";

        public void UpdateSignUpPlayerInfo(Stream stream)
        {
            var PlayerInfo = Global.ProtoDeserialize<Msg_S2C_GetSignUpPlayerInfo>(stream);


            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_UpdateSignUpPlayerInfo, PlayerInfo, false);
        }

        public void UpdateSignUpStatus(Stream stream)
        {
            var signUpStatus = Global.ProtoDeserialize<Msg_S2C_SignUpStatus>(stream);
            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_UpdateSignUpStatus, signUpStatus, false);
        }

        public void UpdateFieldInfo(Stream stream)
        {
            // Only this method checks for a null stream; with a null stream, nothing is
            // dispatched.
            if (stream != null)
            {
                var FiledInfo = Global.ProtoDeserialize<Msg_S2C_FieldInfo>(stream);

                AllaNor.MsgDispatch.SendMsg(DianFengPanelData_UpdateFieldInfo, FiledInfo, false);
            }
        }

        public void UpdateTeamInfo(Stream stream)
        {
            var updateTeaminfo = Global.ProtoDeserialize<Msg_S2C_UpdateTeamInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_UpdateTeamInfo, updateTeaminfo, false);
        }

        public void UpdateEndInfo(Stream stream)
        {
            var updateEndInfo = Global.ProtoDeserialize<Msg_S2C_EndInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_UpdateEndInfo, updateEndInfo, false);
        }

        /// <summary>
        /// The percent message is deserialized and dispatched as
        /// DianFengPanelData_UpdateSignUpPercent.
        /// </summary>
        public void UpdateSignUpPercent(Stream stream)
        {
            var updateSignUpPercent = Global.ProtoDeserialize<Msg_S2C_SiginUpPercent>(stream);
            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_UpdateSignUpPercent, updateSignUpPercent, false);
        }

        /// <summary>
        /// Panel info is sent under DianFengPanelData_OpenPanel, a key that carries no "Update"
        /// prefix.
        /// </summary>
        public void UpdateOpenPanel(Stream stream)
        {
            var openPanel = Global.ProtoDeserialize<Msg_S2C_PanelInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_OpenPanel, openPanel, false);
        }

        /// <summary>
        /// The first-win award result is sent under the FirstState key.
        /// </summary>
        public void UpdateFirstState(Stream stream)
        {
            var firstState = Global.ProtoDeserialize<Msg_S2C_GetFirstWinAwardResult>(stream);
            AllaNor.MsgDispatch.SendMsg(DianFengPanelData_FirstState, firstState, false);
        }


    }
}
