/// <summary>
/// Values of EPlayerPosition as FashionSnatchItemData.cs and its neighbours use them; callers cast
/// them to and from int. Weapon is the GetAppearanceID key that the head icon name is read at,
/// 2200 (Global.cs, ChatPanelLogic.cs calls it weaponId).
/// </summary>
public enum EPlayerPosition
{
	Weapon = 2200
}
