namespace Equipment
{
	/// <summary>
	/// Values of Equipment.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		Msg_S_C_EquipResult
	}
}
