/// <summary>
/// Values of GAMsgId as HuoDongCtrlData.cs and its neighbours use them; callers cast them to and
/// from int. GA_HD_LUAID is the "GameActivity" window 61 (InvestmentPanelData.cs,
/// XingYunZhuanPanLogic.cs) and GA_CLICK_AWARDITEM the C2S_ButtonClick talk 300
/// (SevenDayInvestPanelData.cs); nothing gives the button request, which keeps the order it is
/// first met in.
/// </summary>
public enum GAMsgId
{
	GA_CLICK_BUTTON,
	GA_HD_LUAID = 61,
	GA_CLICK_AWARDITEM = 300
}
