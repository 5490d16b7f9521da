/// <summary>
/// Values of EPlayerSystemID as UnionDepotPanelData.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum EPlayerSystemID
{
	Horse,
	Wing,
	Fazhen,
	Foot,
	Jade,
	Cape,
	Trump
}
