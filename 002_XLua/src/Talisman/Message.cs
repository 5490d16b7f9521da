namespace Talisman
{
	/// <summary>
	/// Values of Talisman.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
	/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
	/// met in.
	/// </summary>
	public enum Message
	{
		S2C_TalismanPanelInfo,
		S2C_TalismanLevel
	}
}
