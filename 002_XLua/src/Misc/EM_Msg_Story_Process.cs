namespace Misc
{
	/// <summary>
	/// Values of Misc.EM_Msg_Story_Process as StoryManager.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EM_Msg_Story_Process
	{
		emMsgStoryProcess_Begin,
		emMsgStoryProcess_End
	}
}
