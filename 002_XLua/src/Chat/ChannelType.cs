namespace Chat
{
	/// <summary>
	/// Values of Chat.ChannelType as InterClient.9.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ChannelType
	{
		World
	}
}
