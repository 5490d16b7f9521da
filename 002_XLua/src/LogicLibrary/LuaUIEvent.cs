/// <summary>
/// Ids MiniTaskPanelLogic.cs passes through MsgDispatch as LuaUIEvent. Members whose handler
/// another listener registers under a literal id have that id (MouseEvent 100110, EnterGameOver
/// 100173, ProcessLuaMsg 219, ResetGameData 100033, PlayerLevelUp 100018). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2004000, above every id
/// in use; no file sends or hears them under another number.
/// </summary>
public enum LuaUIEvent
{
	MouseEvent = 100110,
	EnterGameOver = 100173,
	ProcessLuaMsg = 219,
	ResetGameData = 100033,
	PlayerLevelUp = 100018,
	TASKPANEL = 2004000
}
