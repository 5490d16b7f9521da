/// <summary>
/// Values of LuaMsgID as MiniTaskPanelLogic.cs and its neighbours use them; callers cast them to
/// and from int. They are the talks of Lua window 1002 that MiniTaskControllerData.cs reads the same
/// way: 10 the task state effect, 11 the task help list.
/// </summary>
public enum LuaMsgID
{
	TaskFullState = 10,
	TaskFuncList = 11
}
