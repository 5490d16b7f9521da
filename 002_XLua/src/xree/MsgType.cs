namespace xree
{
	/// <summary>
	/// Talk ids of the MSG_JIUDAGE window as InterClient.TranslateMsg.cs routes them; callers cast them to
	/// int. Nothing in the client gives the numbers, so members keep the order they are first met
	/// in.
	/// </summary>
	public enum MsgType
	{
		S2C_StatusBarData
	}
}
