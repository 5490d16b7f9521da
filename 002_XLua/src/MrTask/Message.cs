namespace MrTask
{
	/// <summary>
	/// Values of MrTask.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
	/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
	/// met in.
	/// </summary>
	public enum Message
	{
		ST2CPanelInfo,
		S2CTotalPanelInfo,
		S2CSingleLevelInfo,
		S2C_Self_ChooseBoss_Task_Info,
		Msg_S_C_Choose_Boss_Panel_Info,
		S2C_Eye_Demon_Task_Info,
		S2C_Eye_Demon_Task_Boss_Info,
		S2C_Eye_Demon_Task_Menu_Info
	}
}
