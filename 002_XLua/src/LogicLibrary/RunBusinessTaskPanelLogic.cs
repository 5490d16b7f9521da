/*
 * Handles the run-business task panel's server traffic. Each incoming handler deserializes one
 * protobuf message from the stream and rebroadcasts it through MsgDispatch under a string key that
 * panels listen for. The Send_ methods each build one request carrying a task id or ring number
 * and send it on the "TaskRunBusiness" channel. HelpOther differs: on failure it shows a tip, and
 * otherwise it may open the help panel itself. UpdateFinishTaskCount also caches the finished-ring
 * count in a public field before broadcasting.
 */
using System.IO;
using AllaNor;
using TaskRunBusiness;
using XLua;

namespace LogicLibrary
{
    public class RunBusinessTaskPanelLogic : ModelBase
    {
        public void FreshPanel(Stream cmd)
        {
            var refreshData = Global.ProtoDeserialize<S_C_OpenPanel>(cmd);
            MsgDispatch.SendMsg(UPDATE_RUNBUSINESS_DATA, refreshData);
        }

        public void GetNoticeFreshPanel(Stream cmd)
        {
            var refreshData = Global.ProtoDeserialize<S_C_RefreshWholePanel>(cmd);
            MsgDispatch.SendMsg(UPDATE_WHOLE_DATA, refreshData);
        }

        // 主页面的刷新
        public const string UPDATE_RUNBUSINESS_DATA = "RunBusinessTaskPanelLogic_UPDATE_RUNBUSINESS_DATA";
        /// <summary>
        /// A separate key from UPDATE_RUNBUSINESS_DATA, so listeners can tell a whole-panel refresh
        /// from the opening data.
        /// </summary>
        public const string UPDATE_WHOLE_DATA = "RunBusinessTaskPanelLogic_UPDATE_WHOLE_DATA";

        public void HelpOther(Stream cmd)
        {
            var ret = Global.ProtoDeserialize<S_C_AidConfirmPanel>(cmd);

            // An nFlag of 0 means failure: strFailDes is shown as a common tip, and the method
            // returns before any panel opens.
            if (ret.nFlag == 0)
            {
                TipParam param = new TipParam();
                param.Text = ret.strFailDes;
                MsgDispatch.SendMsg(YouYiMessageID.MessageCommonShowTip, param);
                return;
            }
            // Only operation type 1 opens the help panel, which receives the whole response; any
            // other type does nothing more.
            if (ret.nOperType == 1)
                UIManager.GetInstance().Open(UINameConst.runbusinesstaskhelppanel, ret);
        }

        public const string UPDATE_HELP_DATA = "RunBusinessTaskPanelLogic_UPDATE_HELP_DATA";
        public void FreshSeekHelpInfo(Stream cmd)
        {
            var refreshData = Global.ProtoDeserialize<S_C_RefreshReqAidData>(cmd);
            MsgDispatch.SendMsg(UPDATE_HELP_DATA, refreshData);
        }

        /// <summary>
        /// Holds the last nFinishRing received and stays 0 until the first such message arrives.
        /// </summary>
        public int finishTaskCount;
        public const string UPDATE_FINISH_TASK_COUNT = "RunBusinessTaskPanelLogic_UPDATE_FINISH_TASK_COUNT";
        public void UpdateFinishTaskCount(Stream cmd)
        {
            var data = Global.ProtoDeserialize<S_C_FinishRing>(cmd);
            // The count is cached before the broadcast, and the same message object is then passed
            // on to listeners.
            finishTaskCount = data.nFinishRing;
            MsgDispatch.SendMsg(UPDATE_FINISH_TASK_COUNT, data);
        }

        public void Send_C_S_ReqAid(int taskId)
        {
            var msg = new C_S_ReqAid();
            msg.nTaskId = taskId;
            Global.SendLuaMsg("TaskRunBusiness", (int)MessageIDTaskRun.C_S_ReqAid, msg);
        }
        public void Send_C_S_Shipment(int taskId)
        {
            var msg = new C_S_Shipment();
            msg.nTaskId = taskId;
            Global.SendLuaMsg("TaskRunBusiness", (int)MessageIDTaskRun.C_S_Shipment, msg);
        }
        public void Send_C_S_GetExtraAward(int nRing)
        {
            var msg = new C_S_GetExtraAward();
            msg.nRing = nRing;
            Global.SendLuaMsg("TaskRunBusiness", (int)MessageIDTaskRun.C_S_GetExtraAward, msg);
        }

        public void Send_C_S_FinishTask(int nTaskId)
        {
            var msg = new C_S_FinishTask();
            msg.nTaskId = nTaskId;
            Global.SendLuaMsg("TaskRunBusiness", (int)MessageIDTaskRun.C_S_FinishTask, msg);
        }

        // 数据ID为 MiniTaskItemSpecialID 是 开头小任务特殊处理的情况
        public const int MiniTaskItemSpecialID = -9999999;
    }
}
