namespace SevenSign
{
	/// <summary>
	/// Values of SevenSign.Message as InterClient.TranslateMsg.cs and its neighbours use them: the talks of the
	/// sign-in window 49 as QianDaoLogic.cs reads them, 1 the week sign info, 2 one day's sign state,
	/// 3 the diamonds a make-up sign needs.
	/// </summary>
	public enum Message
	{
		S2C_WeekSign = 1,
		S2C_OneDayInfo = 2,
		S2C_NeedDiamondInfo = 3
	}
}
