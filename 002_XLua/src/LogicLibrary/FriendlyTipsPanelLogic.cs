/*
 * Deserializes a server panel-info message from the stream and rebroadcasts the parsed object
 * through MsgDispatch under AutoPushPanelInfo for whichever listeners subscribe to that key.
 */
using System.IO;
using UnityEngine;
using AllaNor;
using AutoPushFunction;
namespace LogicLibrary
{
    public class FriendlyTipsPanelLogic : ModelBase
    {
        public const string AutoPushPanelInfo = "FriendlyTipsPanelLogic_" + "AutoPushPanelInfo";

        public void SetApfMainPanelInfo(Stream stream)
        {
            var data = Global.ProtoDeserialize<Msg_S2C_Apf_Main_PanelInfo>(stream);
            MsgDispatch.SendMsg(AutoPushPanelInfo, data);
        }
    }
}
