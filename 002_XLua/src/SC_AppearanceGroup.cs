/// <summary>
/// Values of SC_AppearanceGroup as RankingPanelView.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class SC_AppearanceGroup
{
	public const int PLAYER_FACADE = 0;
}
