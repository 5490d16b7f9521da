/// <summary>
/// Values of ShowType as EquipBagView.cs and its neighbours use them. Nothing in the client gives
/// the numbers, so members keep the order they are first met in.
/// </summary>
public enum ShowType
{
	easb_Normal,
	easb_Equip,
	easb_Box,
	easb_Material
}
