/// <summary>
/// Values of ShowType as EquipBagView.cs and its neighbours use them: the bag tabs, whose numbers
/// EquipBagView.cs's own tab clicks and button order give, all 0, equip 1, material 2, box 3.
/// </summary>
public enum ShowType
{
	easb_Normal = 0,
	easb_Equip = 1,
	easb_Box = 3,
	easb_Material = 2
}
