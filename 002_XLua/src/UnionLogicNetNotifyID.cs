/// <summary>
/// Values of UnionLogicNetNotifyID as UnionDepotSettingPanelData.cs and its neighbours use them;
/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
/// order they are first met in.
/// </summary>
public enum UnionLogicNetNotifyID
{
	DEPOT_AUTO_DESTORY_SET_REQ,
	DEPOT_AUTO_DESTORY_REQ
}
