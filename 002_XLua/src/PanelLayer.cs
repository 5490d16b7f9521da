/// <summary>
/// Values of PanelLayer as MountBossPanelData.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class PanelLayer
{
	public const int Interal = 0;
}
