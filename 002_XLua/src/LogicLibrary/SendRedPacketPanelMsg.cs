namespace LogicLibrary
{
	/// <summary>
	/// Values of LogicLibrary.SendRedPacketPanelMsg as ChatItemData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum SendRedPacketPanelMsg
	{
		SHOW_REDPACKET_WINDOW
	}
}
