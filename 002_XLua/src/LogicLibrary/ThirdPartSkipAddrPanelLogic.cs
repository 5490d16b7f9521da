/*
 * Requests third-party skip address data over the "misc" channel and rebroadcasts the deserialized
 * server message through MsgDispatch under UpdateThird_Part_Skip_addr.
 */
using System.IO;
using AllaNor;
using Misc;
using XLua;

namespace LogicLibrary
{
    public class ThirdPartSkipAddrPanelLogic : ModelBase
    {
        public const string UpdateThird_Part_Skip_addr = "ThirdPartSkipAddrPanelLogic_UpdateThird_Part_Skip_addr";
        public const string ProtoName = "misc";
        public void UpdateThirdPartSkipAddr(Stream cmd)
        {
            var addrData = Global.ProtoDeserialize<Msg_S_C_Third_Part_Skip_addr>(cmd);
            MsgDispatch.SendMsg(UpdateThird_Part_Skip_addr, addrData);
        }
        public void Request_ThirdPartSkipAddrInfo()
        {
            // Calls mInterClient.LuaMsg directly, with an empty string as the body.
            Global.mInterClient.LuaMsg(ProtoName,(int)MessageIDThird_Part_Skip_addr.C_S_Third_Part_Skip_addr, "");
        }
    }
}
