/// <summary>
/// Ids ChouJiangPanel.cs passes through MsgDispatch as MsgDispatctherId. Members whose handler
/// another listener registers under a literal id have that id (MOD_TALK_WINDOW 704).
/// </summary>
public enum MsgDispatctherId
{
	MOD_TALK_WINDOW = 704
}
