/// <summary>
/// Values of PlayerSystemEqpMgrID as FourSystemEquipPanelData.cs and its neighbours use them.
/// Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class PlayerSystemEqpMgrID
{
	public const int WndID = 0;
	public const int tagSCStrengthenRslt = 1;
	public const int tagSCSuitForgeRslt = 2;
}
