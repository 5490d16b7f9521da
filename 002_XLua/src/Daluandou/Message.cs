namespace Daluandou
{
	/// <summary>
	/// Values of Daluandou.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		S2C_SignUpInfo,
		S2C_SignUpStatus,
		S2C_FieldInfo,
		S2C_Country_Team_Number,
		S2C_BattleEnd,
		Msg_S2C_SignUP_Percent
	}
}
