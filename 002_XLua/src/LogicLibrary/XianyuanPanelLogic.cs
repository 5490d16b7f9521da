/*
 * Relays server data for the Immortal feature: each update method reads a message from the given
 * stream and broadcasts it under a fixed event key, so listeners subscribe to Total_Data or
 * Single_Data and never touch the stream. The class also exposes string constants named for tips,
 * each equal to its own name.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using AllaNor;
using Immortal;

namespace LogicLibrary
{
    public class XianyuanPanelLogic : ModelBase
    {
        #region 所有变动数据的Key

        public const string TIP_XIANYUAN_SYSTEMLEVELNOT = "TIP_XIANYUAN_SYSTEMLEVELNOT";

        public const string TIP_XIANYUAN_HOLENAME = "TIP_XIANYUAN_HOLENAME";

        public const string TIP_XIANYUAN_HOLETARGETNOT = "TIP_XIANYUAN_HOLETARGETNOT";

        public const string TIP_XIANYUAN_REBORNLEVELNOT = "TIP_XIANYUAN_REBORNLEVELNOT";
        public const string TIP_XIANYUAN_HOLEPERCENTAGE = "TIP_XIANYUAN_HOLEPERCENTAGE";

        public const string TIP_XIANYUAN_TIPPANELTEXT = "TIP_XIANYUAN_TIPPANELTEXT";
        #endregion

        public const string TIP_XIANYUAN_VIP1UNLOCKTIP = "TIP_XIANYUAN_VIP1UNLOCKTIP";
        public const string TIP_XIANYUAN_VIP2UNLOCKTIP = "TIP_XIANYUAN_VIP2UNLOCKTIP";
        public const string TIP_XIANYUAN_VIP3UNLOCKTIP = "TIP_XIANYUAN_VIP3UNLOCKTIP";
        public const string TIP_XIANYUAN_UNLOCK = "TIP_XIANYUAN_UNLOCK";
        public const string TIP_XIANYUAN_VIPGETTIP = "TIP_XIANYUAN_VIPGETTIP";

        public const string TIP_XIANYUAN_SYSTEMDES1 = "TIP_XIANYUAN_SYSTEMDES1";
        public const string TIP_XIANYUAN_SYSTEMADDPERCENTAGE = "TIP_XIANYUAN_SYSTEMADDPERCENTAGE";
        public const string TIP_XIANYUAN_SYSTEMDESLEVELNOT = "TIP_XIANYUAN_SYSTEMDESLEVELNOT";
        public const string TIP_XIANYUAN_SYSTEMDESTARGETNOT = "TIP_XIANYUAN_SYSTEMDESTARGETNOT";
        public const string TIP_XIANYUAN_SYSTEMDESREBORNLEVELNOT = "TIP_XIANYUAN_SYSTEMDESREBORNLEVELNOT";
        public const string TIP_XIANYUAN_PANELTIP = "TIP_XIANYUAN_PANELTIP";
        /// <summary>
        /// 仙缘系统名字
        /// </summary>
        public const string XIANYUAN_SYSTEM_NAME = "Immortal";

        /// <summary>
        /// Event key for full-info updates; prefixing the class name keeps it distinct from
        /// Single_Data and the TIP constants.
        /// </summary>
        public const string Total_Data = "XianyuanPanelLogic_Total_Data";

        public const string Single_Data = "XianyuanPanelLogic_Single_Data";

        /// <summary>
        /// Expects a stream holding a serialized full-info message; the message is passed straight
        /// on, and this class keeps no copy.
        /// </summary>
        public void UpdateTotalData(Stream cmd)
        {
            Msg_S2C_Immortal_SendImmortalInfo msg = Global.ProtoDeserialize<Msg_S2C_Immortal_SendImmortalInfo>(cmd);

            // Listeners registered under Total_Data receive the deserialized message object as the
            // payload.
            MsgDispatch.SendMsg(Total_Data, msg, false);
        }

        /// <summary>
        /// Follows the same path as UpdateTotalData, but uses the single-info message type and
        /// sends under Single_Data.
        /// </summary>
        public void UpdateSingleData(Stream cmd)
        {
            Msg_S2C_Immortal_SendSingleImmortalInfo msg = Global.ProtoDeserialize<Msg_S2C_Immortal_SendSingleImmortalInfo>(cmd);

            MsgDispatch.SendMsg(Single_Data, msg, false);
        }
    }
}
