/*
 * Decodes an S_C_OpenDailyPanel message from a server stream and rebroadcasts it through
 * MsgDispatch under the UpdateTaskPanel event name, passing true as the third argument.
 */
using System.IO;
using TaskInfo;
using XLua;
using AllaNor;

namespace DataLibrary
{
    [Hotfix]
    public class DailyTaskPanelViewData : ModelBase
    {
        public const string ClickTaskTypeItem = "DailyTaskPanelViewData_ClickTaskTypeItem";
        public const string UpdateTaskPanel = "DailyTaskPanelViewData_UpdateTaskPanel";

        public void UpdateDailyTaskPanel(Stream cmd)
        {
            var top = Global.ProtoDeserialize<S_C_OpenDailyPanel>(cmd);
            MsgDispatch.SendMsg(UpdateTaskPanel, top, true);
        }
    }
}
