/// <summary>
/// Holder of the ComRedPoint.* types the callers name; only these nested types are used.
/// </summary>
public class ComRedPoint
{
	/// <summary>
	/// Values of ComRedPoint.ComRedPointEnum as FourSystemEquipPanelData.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ComRedPointEnum
	{
		HORSE_BACKPAGE,
		FOUR_SYSTEM_EQUIP_STRONG_HORSE,
		FOUR_SYS_EQUIP_SUIT_HORSE,
		WING_BACKPAGE,
		FOUR_SYS_EQUIP_STRONG_WING,
		FOUR_SYS_EQUIP_SUIT_WING,
		FAZHEN_BACKPAGE,
		FOUR_SYS_EQUIP_STRONG_ZHENF,
		FOUR_SYS_EQUIP_SUIT_ZHENF,
		FOUR_SYS_EQUIP_BANGPAGE_OBJECT,
		FOUR_SYS_EQUIP_STRONG_OBJECT,
		FOUR_SYS_EQUIP_SUIT_OBJECT,
		FOUR_SYS_EQUIP_BACKPAGE_YUWEAPON,
		FOUR_SYS_EQUIP_STRONG_YUWEAPON,
		FOUR_SYS_EQUIP_SUIT_YUWEAPON,
		FOUR_SYS_EQUUP_BACKPAGE_FWEAPON,
		FOUR_SYS_EQUIP_STRONG_FWEAPON,
		FOUR_SYS_EQUIP_SUIT_FWEAPON,
		FOUR_SYS_EQUIP_CANGPAGE_DWEAPON,
		FOUR_SYS_EQUIP_STRONG_DWEAPON,
		FOUR_SYS_EQUIP_SUIT_DWEAPON
	}
}
