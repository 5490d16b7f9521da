namespace hot_spring
{
	/// <summary>
	/// Talk ids of the hot spring (MSG_RESORT) window as InterClient.TranslateMsg.cs routes them; callers cast
	/// them to int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		Msg_S_C_To_Client_Hot_Spring_Main_Info_,
		Msg_S_C_To_Client_Hot_Spring_Exp_Info_,
		Msg_S_C_To_Client_Invited,
		Msg_S_C_To_Client_Update_Invited_Players,
		Msg_S_C_To_Client_Boss_Refresh_Time
	}
}
