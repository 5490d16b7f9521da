namespace InterMsg
{
	/// <summary>
	/// Values of InterMsg.TaskState as UIMsgReceive.Panels.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum TaskState
	{
		INTER_TASK_ACCEPT,
		INTER_TASK_COMMIT,
		State_Unaccepted,
		TaskState_Finished,
		TaskState_Sign
	}
}
