/*
 * Turns incoming guild task and bounty task streams into TaskInfo messages. Each handler
 * deserializes its stream with Global.ProtoDeserialize and broadcasts the result through
 * MsgDispatch under its own static key, so panels subscribe by that key instead of reading the
 * stream themselves.
 */
using System.IO;
using TaskInfo;
using AllaNor;


namespace LogicLibrary
{
	/// <summary>
	/// GuildTaskPanelLogic
	/// </summary>
	public class GuildTaskPanelLogic : ModelBase
	{


		public const string TIP_GUILD_TASK_NOGUILD_TIP = "TIP_GUILD_TASK_NOGUILD_TIP";//公会任务无公会
		public const string TIP_GUILD_REWARD_LEFTTIP = "TIP_GUILD_REWARD_LEFTTIP";//赏金超市剩余次数提示
		public const string TIP_GUILD_REWARD_DOWNTIP = "TIP_GUILD_REWARD_DOWNTIP";//赏金超市降低赏金次数提示
		public const string TIP_GUILD_REWARD_FINISHNUM = "TIP_GUILD_REWARD_FINISHNUM";//赏金超市任务完成数量提示
		public const string TIP_GUILD_REWARD_FINISHTIP = "TIP_GUILD_REWARD_FINISHTIP";//赏金超市任务完成提示
		public const string TIP_GUILD_RWWARD_ONEKEYTIP = "TIP_GUILD_RWWARD_ONEKEYTIP";//赏金超市一键完成提示



		public static string UpdateRewardTask_Data = "GuildTaskPanelLogic_UpdateRewardTask_Data";

		public void UpdateRewardTaskData(Stream cmd)
		{
			// Listeners on UpdateRewardTask_Data get this TaskInfo object as the message argument;
			// nothing is cached here, so a panel that subscribes late misses it.
			TaskInfo.TaskInfo proto_Info = Global.ProtoDeserialize<TaskInfo.TaskInfo>(cmd);
			MsgDispatch.SendMsg(UpdateRewardTask_Data, proto_Info, true);

		}


		public static string UpdateGuildTask_Data = "GuildTaskPanelLoigc_UpdateRewardTask_Data";

		//接收公会任务数据
		public void UpdateGuildTaskData(Stream cmd)
		{
			TaskInfo.TaskInfo proto_Info = Global.ProtoDeserialize<TaskInfo.TaskInfo> (cmd);
			MsgDispatch.SendMsg(UpdateGuildTask_Data, proto_Info, true);
			
		}
	}
}
