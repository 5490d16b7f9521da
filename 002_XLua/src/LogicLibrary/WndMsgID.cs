/// <summary>
/// Ids HongBaoLogic.cs passes through MsgDispatch as WndMsgID. Members whose handler another
/// listener registers under a literal id have that id (WND_MSG_COMM_LUA 219).
/// </summary>
public enum WndMsgID
{
	WND_MSG_COMM_LUA = 219
}
