/// <summary>
/// Ids ShenQinPanelView.cs passes through MsgDispatch as eLocalMsg. Members whose handler another
/// listener registers under a literal id have that id (ReqGroupApplyListSuccess 891,
/// GetGroupInviteList 922, ReqGuildList 906).
/// </summary>
public enum eLocalMsg
{
	ReqGroupApplyListSuccess = 891,
	GetGroupInviteList = 922,
	ReqGuildList = 906
}
