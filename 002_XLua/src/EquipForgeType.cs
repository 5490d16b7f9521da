/// <summary>
/// Values of EquipForgeType as FourSystemEquipPanelData.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum EquipForgeType
{
	FORGE_TO_XI_PHASE_1,
	FORGE_TO_SHEN_PHASE_1,
	FORGE_TO_SHEN_PHASE_2
}
