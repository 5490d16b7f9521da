namespace CrossBoss
{
	/// <summary>
	/// Values of CrossBoss.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		S2C_ServerBattle_Info,
		S2C_Protect_Result,
		S2C_Cross_Server_Boss_Panel,
		S2C_Post_Info,
		S2C_CrossBoss_Status,
		S2C_CrossBoss_Status_NotifySpecific,
		S2C_Protect_Addition,
		S2C_Push_Prestige
	}
}
