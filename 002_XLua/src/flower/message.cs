namespace flower
{
	/// <summary>
	/// Talk ids of the flower (MSG_FLOWERS) window as InterClient.TranslateMsg.cs routes them; callers cast
	/// them to int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum message
	{
		S_C_GivenFlowerData_,
		S_C_FlowerTotalData_,
		S_C_ReceivedFlowerData_,
		S_C_SendFlowerNotify_,
		S_C_RelationShipData_,
		S_C_GetFlowerNum_,
		S_C_HintNotice_,
		S_C_GetSendRecord_,
		S_C_GetSendRank_
	}
}
