/// <summary>
/// Values of ModuleID as TeamMemberOperateLogic.cs and its neighbours use them; callers cast them
/// to and from int. RankingOtherInfo opens a player's details with a Ranking3DDetailData.OpenParam,
/// which is uid 1233; nothing in the client gives SendRosePanel's number, so it keeps 1.
/// </summary>
public enum ModuleID
{
	RankingOtherInfo = 1233,
	SendRosePanel = 1
}
