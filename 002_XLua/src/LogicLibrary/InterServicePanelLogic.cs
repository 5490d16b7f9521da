/*
 * Converts cross-server protobuf payloads into local broadcasts. Each method deserializes one
 * message type from the stream and, only when the result is not null, sends it through MsgDispatch
 * under its key constant with false as the last argument. The class holds no state, so the methods
 * can be called in any order.
 */
using System.IO;
using ProtoBuf;
using ServerInfoProto;

namespace LogicLibrary
{
    internal class InterServicePanelLogic : ModelBase
    {
        public const string protoName = "cross_play";

        public const string UPDATEGUARDLEVELUPINFO = "InterServicePanelLogic_UpdateGuardLevelUpInfo";
        public const string UPDATEGUARDLEVELCHANGE = "InterServicePanelLogic_UpdateGuardLevelChange";
        /// <summary>
        /// The value keeps the "Chagne" spelling, which listeners must match exactly.
        /// </summary>
        public const string FORTRESSPRESTIGECHANGE = "InterServicePanelLogic_FortressPrestigeChagne";
        public const string UPDATEOFFICERWND = "InterServicePanelLogic_UpdateOfficerWnd";
        public const string UPDATESERVERINFOS = "InterServicePanelLogic_UpdateServerInfos";

        public void UpdateGuardLevelUpInfo(Stream stream)
        {
            var sc = Global.ProtoDeserialize<SC_GuardLevelUpInfo>(stream);
            // A null result is dropped, so listeners never receive a null payload from this
            // method.
            if (sc != null)
            {
                AllaNor.MsgDispatch.SendMsg(UPDATEGUARDLEVELUPINFO, sc, false);
            }
        }

        public void UpdateGuardLevelChange(Stream stream)
        {
            var sc = Global.ProtoDeserialize<SC_GuardLevelChange>(stream);
            if (sc != null)
            {
                AllaNor.MsgDispatch.SendMsg(UPDATEGUARDLEVELCHANGE, sc, false);
            }
        }

        public void FortressPrestigeChagne(Stream stream)
        {
            var sc = Global.ProtoDeserialize<SC_FortressPrestigeChage>(stream);
            if (sc != null)
            {
                AllaNor.MsgDispatch.SendMsg(FORTRESSPRESTIGECHANGE, sc, false);
            }
        }

        public void UpdateOfficerWnd(Stream stream)
        {
            var sc = Global.ProtoDeserialize<SC_OfficerWnd>(stream);
            if (sc != null)
            {
                AllaNor.MsgDispatch.SendMsg(UPDATEOFFICERWND, sc, false);
            }
        }

        public void UpdateServerInfos(Stream stream)
        {
            var sc = Global.ProtoDeserialize<ServerInfos>(stream);
            if (sc != null)
            {
                AllaNor.MsgDispatch.SendMsg(UPDATESERVERINFOS, sc, false);
            }
        }
    }
}
