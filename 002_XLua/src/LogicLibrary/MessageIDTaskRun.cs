/// <summary>
/// Values of MessageIDTaskRun as RunBusinessTaskPanelLogic.cs and its neighbours use them; callers
/// cast them to and from int. They are the "TaskRunBusiness" talk ids CommercialTaskItem.cs and
/// CommercialTaskTotalItem.cs send the same messages with: 101 aid, 103 shipment, 104 extra award,
/// 105 finish.
/// </summary>
public enum MessageIDTaskRun
{
	C_S_ReqAid = 101,
	C_S_Shipment = 103,
	C_S_GetExtraAward = 104,
	C_S_FinishTask = 105
}
