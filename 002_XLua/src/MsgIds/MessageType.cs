/// <summary>
/// Ids DawanjiaPanelView.cs and WeiduanPanelView.cs pass through MsgDispatch as MessageType. The
/// common Lua message has the id other listeners register it under (CS_MSG_COMMON_LUAMSG 219).
/// </summary>
public enum MessageType
{
	CS_MSG_COMMON_LUAMSG = 219
}
