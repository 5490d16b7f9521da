/// <summary>
/// Values of WinID as CjzppanelData.cs and its neighbours use them; callers cast them to and from
/// int. EPID_PANEL_RECHARGE_TYPE is system 1108, the recharge panel the other files open on tab 2
/// (ChangeNamePanelData.cs, QianDaoPanelView.cs); nothing gives the user centre window, which keeps
/// the order it is first met in.
/// </summary>
public enum WinID
{
	EPID_USERCENTER_GROUP,
	EPID_PANEL_RECHARGE_TYPE = 1108
}
