namespace Barrage
{
	/// <summary>
	/// Values of Barrage.MESSAGE_BARRAGE as InterClient.TranslateMsg.cs and its neighbours use them; callers cast
	/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
	/// are first met in.
	/// </summary>
	public enum MESSAGE_BARRAGE
	{
		S2C_EditNotice,
		S2C_LoopSendInterval
	}
}
