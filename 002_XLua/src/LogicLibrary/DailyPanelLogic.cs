/*
 * Turns server messages for the daily panel into local broadcasts. Each Update method decodes one
 * protobuf message from the stream and sends it through MsgDispatch under a fixed key string. Any
 * panel listening on that key receives the decoded object. The only state the class keeps is one
 * shared static list.
 */
using System.Collections.Generic;
using XLua;
using AllaNor;
using UnityEngine;
using Activitywindow;
using System.IO;

namespace LogicLibrary
{
    [Hotfix]
    public partial class DailyPanelLogic : ModelBase
    {
        /// <summary>
        /// Listeners must subscribe with this exact string to receive the decoded Display_panel.
        /// </summary>
        public static string DailyPanel_Data = "DailyPanelLogic_DailyPanel_Data";

        public static string ActivePoint_Data = "DailyPanelLoigc_ActivePoint_Data";

        public static string SomeActivity_Data = "DailyPanelLogic_SomeActivity_Data";

        public static string MiaoRenWuOneKeyPerform_Data = "DailPanelLogic_MiaoRenWuOneKeyPerform_Data";

        public static List<DailyItemDataView> MiaoRenwuList = new List<DailyItemDataView>();

        public void UpdateDailyPanelData(Stream cmd)
        {
            Display_panel dailpanelinfo = Global.ProtoDeserialize<Display_panel>(cmd);
            MsgDispatch.SendMsg(DailyPanel_Data, dailpanelinfo);
        }
        public void UpdateActivePointData(Stream cmd)
        {
            HuoYueDu activepoint = Global.ProtoDeserialize<HuoYueDu>(cmd);
            MsgDispatch.SendMsg(ActivePoint_Data, activepoint);
        }
        public void UpdateSomeActivityData(Stream cmd)
        {
            DisplayInfo SomeActivity = Global.ProtoDeserialize<DisplayInfo>(cmd);
            MsgDispatch.SendMsg(SomeActivity_Data, SomeActivity);
        }
        public void UpdateMiaoRenWuOneKeyPerform(Stream cmd)
        {
        }
    }
}
