/// <summary>
/// Values of GAMsgId as HuoDongCtrlData.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum GAMsgId
{
	GA_CLICK_BUTTON,
	GA_HD_LUAID,
	GA_CLICK_AWARDITEM
}
