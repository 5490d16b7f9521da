namespace GameActivity
{
	/// <summary>
	/// Values of GameActivity.enLuaPanelTalkID as InvestmentPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum enLuaPanelTalkID
	{
		eNotifyWindowInfo,
		eNotifyActivityChange,
		eReqActivityInfo,
		eButtonClick
	}
}
