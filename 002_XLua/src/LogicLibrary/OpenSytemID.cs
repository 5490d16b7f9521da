/// <summary>
/// Values of OpenSytemID as BuySellLogic.cs and its neighbours use them; callers cast them to and
/// from int. ChongZhi is system 1108, the recharge panel the other files open (IconsManagerLogic.cs,
/// ChangeNamePanelData.cs).
/// </summary>
public enum OpenSytemID
{
	ChongZhi = 1108
}
