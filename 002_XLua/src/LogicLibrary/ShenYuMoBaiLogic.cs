/*
 * Turns the MoBaiPanel and NoticeInfo server payloads into broadcasts: each method deserializes a
 * protobuf message from the stream and sends it through MsgDispatch under one of the two keys
 * declared here, which listeners must use exactly.
 */
using ProtoBuf;
using System.IO;

namespace LogicLibrary {
    public class ShenYuMoBaiLogic : ModelBase {
        public const string Total_Data = "ShenYuMoBaiLogic_Total_Data";
        public const string Announcement_Data = "ShenYuMoBaiLogic_Announcement_Data";

        public void UpdateTotalData(Stream cmd) {
            FuBenDisplayInfo.MoBaiPanel update = Global.ProtoDeserialize<FuBenDisplayInfo.MoBaiPanel>(cmd);
            AllaNor.MsgDispatch.SendMsg(Total_Data, update, false);
        }

        public void UpdateAnnouncementData(Stream cmd) {
            FuBenDisplayInfo.NoticeInfo update = Global.ProtoDeserialize<FuBenDisplayInfo.NoticeInfo>(cmd);
            AllaNor.MsgDispatch.SendMsg(Announcement_Data, update, false);
        }
    }
}
