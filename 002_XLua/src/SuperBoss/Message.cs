namespace SuperBoss
{
	/// <summary>
	/// Values of SuperBoss.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		S2C_Boss_Panel_World_Boss,
		S2C_SuperBoss_Task_Info,
		S2C_SuperBoss_Task_Boss_Info,
		S2C_SuperBoss_Task_Menu_Info
	}
}
