/// <summary>
/// Attribute ids as keys of an item's attribute table. Nothing in the client gives the numbers;
/// members keep the order RoleEquipTipsView first names them in.
/// </summary>
public enum PROPERTY
{
	SPEED,
	ATTACK
}
