/// <summary>
/// Values of GeGaActivityMsg as HuoDongCtrlData.cs and its neighbours use them; callers cast them
/// to and from int. They are talk ids of the "GameActivity" window 61: 2 the panel info and 4 the
/// activity change (SevenDayInvestPanelData.cs, SuperInvestPanelData.cs); nothing gives the single
/// info, which keeps the order it is first met in.
/// </summary>
public enum GeGaActivityMsg
{
	eGameActivityMsgUpdatesingleInfo,
	eGameActivityMsgPanelInfo = 2,
	eGameActivityMsgUpdatesingleChange = 4
}
