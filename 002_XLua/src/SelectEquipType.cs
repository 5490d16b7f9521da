/// <summary>
/// Why the equipment-select panel is listing equipment; None is its default.
/// </summary>
public enum SelectEquipType
{
	None,
	Compose
}
