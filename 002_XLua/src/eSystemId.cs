/// <summary>
/// Values of eSystemId as EquipBagView.cs and its neighbours use them; callers cast them to and
/// from int. ChongZhi is system 1108, the recharge panel the other files open on tab 2
/// (ChangeNamePanelData.cs, QianDaoPanelView.cs); nothing gives the others, which keep the order
/// they are first met in.
/// </summary>
public enum eSystemId
{
	Market,
	SingleSell,
	ChongZhi = 1108
}
