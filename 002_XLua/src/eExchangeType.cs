/// <summary>
/// Values of eExchangeType as FourSystemEquipPanelData.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class eExchangeType
{
	public const int E_JIFEN = 0;
}
