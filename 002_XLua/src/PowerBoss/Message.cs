namespace PowerBoss
{
	/// <summary>
	/// Values of PowerBoss.Message as InterClient.TranslateMsg.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum Message
	{
		S2C_PowerBoss_Task_Info,
		S2C_PowerBoss_Task_Boss_Info,
		S2C_PowerBoss_Task_Menu_Info
	}
}
