/// <summary>
/// Values of FunctionID as XingYunZhuanPanLogic.cs and its neighbours use them; callers cast them to
/// and from int. FUNC_CHARGE_PANEL is system 1108, the recharge panel the other files open on tab 2
/// (ChangeNamePanelData.cs, QianDaoPanelView.cs); nothing gives the shop, which keeps the order it
/// is first met in.
/// </summary>
public enum FunctionID
{
	FUNC_SHOP_PANEL,
	FUNC_CHARGE_PANEL = 1108
}
