/// <summary>
/// Values of MessageIDTaskRun as RunBusinessTaskPanelLogic.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum MessageIDTaskRun
{
	C_S_ReqAid,
	C_S_Shipment,
	C_S_GetExtraAward,
	C_S_FinishTask
}
