namespace protoMessages
{
	/// <summary>
	/// Values of protoMessages.ActivityMsgBack as InterClient.TranslateMsg.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ActivityMsgBack
	{
		Msg_S_C_GetActivityFreeAwardsSucc,
		Msg_S_C_RankActivityData,
		Msg_S_C_SevenDayFunPanelInfo,
		Msg_S_C_SevenDayFunUpdateInfo,
		Msg_S_C_SecretWeapon_Info,
		Msg_S_S_XunbaoResult,
		Msg_S_S_Decompose
	}
}
