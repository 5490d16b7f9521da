/*
 * Holds tip-key constants and two handlers that decode the same TaskInfo.TaskInfo message type
 * from a server stream and rebroadcast it. Because both handlers decode one type, only the event
 * name each uses tells a listener whether the data came in as reward-task or guild-task data.
 */
using System.IO;
using XLua;
using AllaNor;

namespace DataLibrary
{
    /// <summary>
    /// 任务界面的ViewData,负责处理任务界面相关协议和数据
    /// </summary>
    [Hotfix]
    public class TaskPanelViewData : ModelBase
    {
        /// <summary>
        /// Each tip key's string equals its constant's name.
        /// </summary>
        public const string TIP_MAIN_TASK_NONEWTIP = "TIP_MAIN_TASK_NONEWTIP";
        public const string TIP_MAIN_TASK_NOTASKTIP = "TIP_MAIN_TASK_NOTASKTIP";
        public const string TIP_MAIN_TASK_NEEDLEVELTIP = "TIP_MAIN_TASK_NEEDLEVELTIP";

        public const string TIP_GUILD_TASK_NOGUILD_TIP = "TIP_GUILD_TASK_NOGUILD_TIP";

        public const string TIP_GUILD_REWARD_LEFTTIP = "TIP_GUILD_REWARD_LEFTTIP";
        public const string TIP_GUILD_REWARD_DOWNTIP = "TIP_GUILD_REWARD_DOWNTIP";
        public const string TIP_GUILD_REWARD_FINISHNUM = "TIP_GUILD_REWARD_FINISHNUM";
        public const string TIP_GUILD_REWARD_FINISHTIP = "TIP_GUILD_REWARD_FINISHTIP";
        public const string TIP_GUILD_RWWARD_ONEKEYTIP = "TIP_GUILD_RWWARD_ONEKEYTIP";
        
        public void UpdateRewardTaskData(Stream cmd)
        {
            var top = Global.ProtoDeserialize<TaskInfo.TaskInfo>(cmd);
         MsgDispatch.SendMsg(UpdateRewardTask_Data, top, true);
        }

        public void UpdateGuildTaskData(Stream cmd)
        {
            var top = Global.ProtoDeserialize<TaskInfo.TaskInfo>(cmd);
             MsgDispatch.SendMsg(UpdateGuildTask_Data, top, true);
        }

        /// <summary>
        /// The two event names hold distinct strings, so a listener on either one receives only its
        /// own data.
        /// </summary>
        public static string UpdateRewardTask_Data = "TaskPanelViewData_UpdateRewardTask_Data";
        /// <summary>
        /// Unlike the constants above, these are mutable static fields. Assigning either one
        /// changes the event name that every later send uses.
        /// </summary>
        public static string UpdateGuildTask_Data = "TaskPanelViewData_UpdateGuildTask_Data";

    }
}
