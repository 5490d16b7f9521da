namespace Chat
{
	/// <summary>
	/// Values of Chat.ChannelType as InterClient.SendReceive.cs and its neighbours use them: the channel numbers a
	/// chat line's showTypes hold, as ChatMessage.FreshRecieveMessage adds them and ChatPanelLogic compares
	/// them with its NewChatType channel (1 the world).
	/// </summary>
	public enum ChannelType
	{
		World = 1
	}
}
