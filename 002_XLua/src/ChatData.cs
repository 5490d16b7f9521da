/// <summary>
/// Holder of the ChatData.* types the callers name; only these nested types are used.
/// </summary>
public class ChatData
{
	/// <summary>
	/// Values of ChatData.ChannelType as LittleChatPanelData.cs and its neighbours use them: the channel
	/// numbers a chat line's showTypes hold, as ChatMessage.FreshRecieveMessage adds them (2 the guild,
	/// NewChatType.GUILD).
	/// </summary>
	public enum ChannelType
	{
		Guild = 2
	}
}
