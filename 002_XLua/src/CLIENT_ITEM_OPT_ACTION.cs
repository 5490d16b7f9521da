/// <summary>
/// Values of CLIENT_ITEM_OPT_ACTION as MarryRingPanelDataView.cs and its neighbours use them;
/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
/// order they are first met in.
/// </summary>
public enum CLIENT_ITEM_OPT_ACTION
{
	CLIENT_ITEM_OPT_ACTION_SORT
}
