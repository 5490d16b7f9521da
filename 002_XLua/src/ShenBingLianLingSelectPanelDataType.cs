/// <summary>
/// Values of ShenBingLianLingSelectPanelDataType as ShenBingLingFuRhPanelView.cs and its neighbours
/// use them; callers cast them to and from int. RongHeType is msgId_Type 1, as
/// ShenBingLingFuSelectPanelView.cs checks it with msgId 107.
/// </summary>
public enum ShenBingLianLingSelectPanelDataType
{
	RongHeType = 1
}
