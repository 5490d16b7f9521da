/// <summary>
/// Values of WinID as CjzppanelData.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum WinID
{
	EPID_USERCENTER_GROUP,
	EPID_PANEL_RECHARGE_TYPE
}
