/// <summary>
/// Ids schlpanelData.cs passes through MsgDispatch as enumMsgID. Members whose handler another
/// listener registers under a literal id have that id (LUA_COMMON_MSGBOX 219). Where nothing gives
/// a number, members keep the order they are first met in, numbered upward from 2703000, above
/// every id in use; no file sends or hears them under another number.
/// </summary>
public enum enumMsgID
{
	LUA_COMMON_MSGBOX = 219,
	XSQG_BUY_SELL_CLICK = 2703000
}
