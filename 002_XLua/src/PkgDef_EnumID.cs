/// <summary>
/// Values of PkgDef_EnumID as EquipBagView.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum PkgDef_EnumID
{
	ENetPkg_BikeBag,
	ENMsg_BikeBagSystem_S_C_buy_bagCell_price,
	ENMsg_BikeBagSystem_c_s_buy_bagCell_confirm
}
