/// <summary>
/// Values of OnLine_Msg as ZaiXianPanelViewDataLogic.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum OnLine_Msg
{
	Msg_C_S_OnLine_OpenPanel,
	Msg_C_S_OnLine_TakeReward
}
