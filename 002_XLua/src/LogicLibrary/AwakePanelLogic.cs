/*
 * Connects the Awake protocol to the UI message bus. The two Update methods deserialize an
 * incoming stream into an AwakeSysSpace message and broadcast it under their constant key. The
 * four Send methods each call LuaMsg with ProtoName, a different numeric code and an empty string.
 */
using UnityEngine;

using AllaNor;
using LogicLibrary;
using XLua;

using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;


namespace LogicLibrary
{
   [Hotfix]
    public class AwakePanelLogic : ModelBase
    {
        /// <summary>
        /// Listeners must subscribe to MsgDispatch with these exact keys to receive the messages
        /// that the Update methods send.
        /// </summary>
        public const string AwakePanel_Data = "AwakePanelLogic_AwakePanel_Data";
        public const string Submit_Item_Data = "AwakePanelLogic_Submit_Item_Data";
        public const string ProtoName = "Awake";

        public void UpdateAwakePanelData(Stream cmd)
        {
            var msg = Global.ProtoDeserialize<AwakeSysSpace.AwakeData>(cmd);
            MsgDispatch.SendMsg(AwakePanel_Data, msg, false);
        }
        public void UpdateSubmitItemData(Stream cmd)
        {
            var msg = Global.ProtoDeserialize<AwakeSysSpace.S2C_Submit_Item>(cmd);
            MsgDispatch.SendMsg(Submit_Item_Data, msg, false);
        }
        /// <summary>
        /// The four request methods differ only in the numeric code passed with ProtoName.
        /// </summary>
        public void Send_C2S_Get_AwakeData()
        {
            Global.mInterClient.LuaMsg(ProtoName, 100, "");
        }
        public void Send_C2S_SubmitItem()
        {
            Global.mInterClient.LuaMsg(ProtoName, 105, "");
        }
        public void Send_C2S_ChallengeBoss()
        {
            Global.mInterClient.LuaMsg(ProtoName, 102, "");
        }
        public void Send_C2S_Awake()
        {
            Global.mInterClient.LuaMsg(ProtoName, 101, "");
        }
    }
}
