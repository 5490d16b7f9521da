/// <summary>
/// Values of stdItemState as JiangLiItemView.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum stdItemState
{
	ItemState_active,
	ItemState_acquired
}
