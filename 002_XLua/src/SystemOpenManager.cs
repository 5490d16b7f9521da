/// <summary>
/// Holder of the SystemOpenManager.* types the callers name; only these nested types are used.
/// </summary>
public class SystemOpenManager
{
	/// <summary>
	/// Values of SystemOpenManager.SYSTEM_TYPE as RankingPanelView.cs and its neighbours use them.
	/// RANKING_PANEL is 1059, the ranking system the other files open (RealmPanelView.cs) and
	/// UI3DModelMgr.UISystemUID's Ranking3DPanelSystem; nothing gives the player info panel, which
	/// keeps the order it is first met in.
	/// </summary>
	public enum SYSTEM_TYPE
	{
		RANKING_PLAYER_INFO_PANEL,
		RANKING_PANEL = 1059
	}
}
