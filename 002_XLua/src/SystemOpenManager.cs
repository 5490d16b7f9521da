/// <summary>
/// Holder of the SystemOpenManager.* types the callers name; only these nested types are used.
/// </summary>
public class SystemOpenManager
{
	/// <summary>
	/// Values of SystemOpenManager.SYSTEM_TYPE as RankingPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum SYSTEM_TYPE
	{
		RANKING_PANEL,
		RANKING_PLAYER_INFO_PANEL
	}
}
