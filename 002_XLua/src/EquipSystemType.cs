/// <summary>
/// Values of EquipSystemType as FourSystemEquipItemData.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum EquipSystemType
{
	HorseEquip,
	WingEquip,
	MagicItem,
	ModelDress,
	PeiShi,
	ZhuLing,
	Talisman,
	EqpComponentJade,
	EqpComponentCloak
}
