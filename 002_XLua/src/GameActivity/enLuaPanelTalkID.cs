namespace GameActivity
{
	/// <summary>
	/// Values of GameActivity.enLuaPanelTalkID as InvestmentPanelData.cs and its neighbours use them:
	/// the talk ids of the "GameActivity" window 61, 2 the panel info and 4 the activity change it
	/// sends (SevenDayInvestPanelData.cs, SuperInvestPanelData.cs), 200 the info request with the
	/// activity type and 300 the button click (SevenDayInvestPanelData.cs, InvestmentAwardItemData.cs).
	/// </summary>
	public enum enLuaPanelTalkID
	{
		eNotifyWindowInfo = 2,
		eNotifyActivityChange = 4,
		eReqActivityInfo = 200,
		eButtonClick = 300
	}
}
