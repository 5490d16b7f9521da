/// <summary>
/// Ids MiniTaskPanelLogic.cs passes through MsgDispatch as LuaUIEvent. Members whose handler
/// another listener registers under a literal id have that id (MouseEvent 100110, EnterGameOver
/// 100173, ProcessLuaMsg 219, ResetGameData 100033, PlayerLevelUp 100018). TASKPANEL is the Lua
/// window 1002 whose talks 10 and 11 MiniTaskControllerData.cs reads the same way.
/// </summary>
public enum LuaUIEvent
{
	MouseEvent = 100110,
	EnterGameOver = 100173,
	ProcessLuaMsg = 219,
	ResetGameData = 100033,
	PlayerLevelUp = 100018,
	TASKPANEL = 1002
}
