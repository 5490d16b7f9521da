namespace NewBoss
{
	/// <summary>
	/// Values of NewBoss.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
	/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
	/// met in.
	/// </summary>
	public enum Message
	{
		S2C_NewBoss_Vip_Panel,
		S2C_NewBoss_Material_Panel,
		S2C_NewBoss_Personal_Panel_Info,
		Msg_S_C_Update_World_Boss_Fatigue
	}
}
