/// <summary>
/// Ids AddFriendPanelView.cs passes through MsgDispatch as LuaMessageID. Members whose handler
/// another listener registers under a literal id have that id (ClientLuaMsg 219).
/// </summary>
public enum LuaMessageID
{
	ClientLuaMsg = 219
}
