public partial class InterClient
{
	/// <summary>
	/// Talk ids of the task window (MessageTypes.MSG_TASKINFO_lianyun) as TranslateMsg routes them;
	/// callers cast them to int. Inside InterClient this name stands before the task list item class
	/// Task, which holds no ids. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum Task
	{
		Msg_S_C_Reward_Task_Gather,
		Msg_S_C_Guild_Task,
		Msg_S_C_Story_Task_Update,
		Msg_Active_Task
	}
}
