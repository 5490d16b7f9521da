/// <summary>
/// Holder of the ChatData.* types the callers name; only these nested types are used.
/// </summary>
public class ChatData
{
	/// <summary>
	/// Values of ChatData.ChannelType as LittleChatPanelData.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ChannelType
	{
		Guild
	}
}
