/*
 * Handles one panel's server traffic in both directions. Incoming panel data and fusion results
 * are deserialized and forwarded to local listeners. SendMsg turns an id plus loosely typed
 * parameters into a TaskQdtf request. GetFusionItemData maps an id, offset by one, to a fusion
 * table row, and the log helpers prefix each message with debugLogTitle.
 */
namespace LogicLibrary
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using XLua;
    using System.Collections.Generic;
    using ProtoBuf;

    public class SyntheticPanelLogic : ModelBase
    {
        public const string debugLogTitle = "强敌讨伐令页面==";
        public void PanelDataBack(Stream cmd)
        {
            TaskQdtf.S_C_PanelData s_C_PanelData = Global.ProtoDeserialize<TaskQdtf.S_C_PanelData>(cmd);
            // A failed or empty deserialization ends here, so RefreshShowInfo listeners never get
            // null.
            if (s_C_PanelData == null) return;
            AllaNor.MsgDispatch.SendMsg("RefreshShowInfo", s_C_PanelData);
        }
        public void SyntheticResultBack(Stream cmd)
        {
            Fusionsystem.Fusionsystem s_C_FinalFusion = Global.ProtoDeserialize<Fusionsystem.Fusionsystem>(cmd);
            if (s_C_FinalFusion == null) return;
            //刷新显示
            AllaNor.MsgDispatch.SendMsg("RefreshShow", s_C_FinalFusion);
            // The extra SyntheticRefresh message goes out only when windowparam is 1, and only
            // after RefreshShow has been sent.
            if (s_C_FinalFusion.windowparam == 1)
            {
                AllaNor.MsgDispatch.SendMsg("SyntheticRefresh");
            }
        }
        /// <summary>
        /// Each parameter is read through ToString and parsed as an int, so both numbers and
        /// numeric strings work; a null or unparsable parameter makes the call send nothing, and an
        /// id other than 100, 200 or 300 is ignored. The id itself is also the message id sent
        /// under TaskQdtf.
        /// </summary>
        public void SendMsg(int id, object param1 = null, object param2 = null)
        {
            switch (id)
            {
                case 100:
                    if (param1 != null && param2 != null)
                    {
                        int userId = 0;
                        int count = 0;
                        // Both parses must succeed; for example ("12", 3) sends taoFaLingId 12
                        // with nNum 3, while ("12", "x") sends nothing.
                        if (Int32.TryParse(param1.ToString(), out userId) && Int32.TryParse(param2.ToString(), out count))
                        {
                            TaskQdtf.C_S_Use_TaoFaLing c_S_Use_TaoFaLing = new TaskQdtf.C_S_Use_TaoFaLing();
                            c_S_Use_TaoFaLing.taoFaLingId = userId;
                            c_S_Use_TaoFaLing.nNum = count;
                            Global.SendLuaMsg("TaskQdtf", id, c_S_Use_TaoFaLing);
                        }
                    }
                    break;
                case 200:
                    if (param1 != null && param2 != null)
                    {
                        int hechengId = 0;
                        int count = 0;
                        if (Int32.TryParse(param1.ToString(), out hechengId) && Int32.TryParse(param2.ToString(), out count))
                        {
                            TaskQdtf.C_S_HeCheng_TaoFaLing c_S_HeCheng_TaoFaLing = new TaskQdtf.C_S_HeCheng_TaoFaLing();
                            c_S_HeCheng_TaoFaLing.nCompositeId = hechengId;
                            c_S_HeCheng_TaoFaLing.nNum = count;
                            Global.SendLuaMsg("TaskQdtf", id, c_S_HeCheng_TaoFaLing);
                        }
                    }
                    break;
                case 300:
                    // Id 300 needs no parameters and sends an empty string as its payload.
                    Global.SendLuaMsg("TaskQdtf", id, "");
                    break;
                default:
                    break;
            }            
        }
        public FusionSystemDB GetFusionItemData(int id)
        {
            // Rows are matched on _mergeID equal to id plus one, so id 4 finds the row whose
            // _mergeID is 5; the values are copied into a new list on every call, and null is
            // returned when no row matches.
            int itemId = id + 1;
            FusionSystemDB fusionSystemDB = null;
            List<FusionSystemDB> values = new List<FusionSystemDB>(JsonDB.FusionSystemDBDict.Values);
            for (int i = 0; i < values.Count; i++)
            {
                FusionSystemDB itemDb = values[i];
                if (itemDb._mergeID == itemId)
                {
                    fusionSystemDB = itemDb;
                    break;
                }
            }
            return fusionSystemDB;
        }
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content);
        }
        public void MyDebugError(string content = "")
        {
            LoggerHelper.Error(debugLogTitle + content);
        }
    }
}
