/// <summary>
/// Ids HuoDongCtrlData.cs passes through MsgDispatch as ulNetMsg. Members whose handler another
/// listener registers under a literal id have that id (MSG_CRES_COMMON_LUAMSG 219).
/// </summary>
public enum ulNetMsg
{
	MSG_CRES_COMMON_LUAMSG = 219
}
