namespace protoMessages
{
	/// <summary>
	/// Values of protoMessages.SoulWeaponMsgBack as InterClient.TranslateMsg.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum SoulWeaponMsgBack
	{
		Msg_S_C_Open_Panel_Info,
		Msg_S_C_SetWeapon_Succ,
		Msg_S_C_SetInscription_Succ,
		Msg_S_C_StrengthLvUp_Succ,
		Msg_S_C_UpSkilllLvl_Succ
	}
}
