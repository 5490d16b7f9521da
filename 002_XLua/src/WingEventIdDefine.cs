/// <summary>
/// Values of WingEventIdDefine as WingLianLingMainPanelView.cs and its neighbours use them; callers
/// cast them to and from int. WingLianLingPanelLogic.SendMsg reads them as its request ids: the panel
/// data request is msgId_1 (200), the array change msgId_2 (201), the single request msgId_3 (202).
/// </summary>
public enum WingEventIdDefine
{
	WingLL_PanelInfo = 200,
	WingLL_Change,
	WingLL_One_Ce
}
