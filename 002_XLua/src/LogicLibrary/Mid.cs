/// <summary>
/// Ids mTeamLogic.cs passes through MsgDispatch as Mid. Members whose handler another listener
/// registers under a literal id, or whose packet handler dispatches a literal id, have that id
/// (S_C_REFRESH_GROUP_MEMBER 895, S_C_ADD_GROUP_MEMBER 896, S_C_DEL_GROUP_MEMBER 898,
/// S_C_GROUP_GET_SET_INFO_RES 914, S_C_GROUP_SET_SUCC
/// 916, S_C_SOMEONE_WANT_TO_JOIN_GROUP 920, S_C_AGREE_SB_JOINGROUP 891, S_C_GROUP_WANT_TO_JOIN_LIST
/// 922). Where nothing gives a number, members keep the order they are first met in, numbered
/// upward from 2200000, above every id in use; no file sends or hears them under another number.
/// OPEN_TIP_PANEL is 100095: sent with a TipParam, like every literal sender of 100095.
/// </summary>
public static class Mid
{
	public const int S_C_REFRESH_GROUP_MEMBER = 895;
	public const int S_C_ADD_GROUP_MEMBER = 896;
	public const int S_C_DEL_GROUP_MEMBER = 898;
	public const int S_C_OTHER_MEMBER_BE_APPOINTED = 2200003;
	public const int S_C_APPOINTED_GROUP_TO_YOU = 2200004;
	public const int S_C_GROUP_GET_SET_INFO_RES = 914;
	public const int S_C_GROUP_SET_SUCC = 916;
	public const int S_C_SOMEONE_WANT_TO_JOIN_GROUP = 920;
	public const int CLOSE_TEAM_PANEL = 2200005;
	public const int S_C_AGREE_SB_JOINGROUP = 891;
	public const int S_C_GROUP_WANT_TO_JOIN_LIST = 922;
	public const int OPEN_TIP_PANEL = 100095;
	public const int C_S_REQ_GO_TO_WORLD_BOSS = 2200007;
}
