/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as DungeonMsgDefine. Members whose handler
/// another listener registers under a literal id have that id (MSG_FB_CD 204).
/// </summary>
public enum DungeonMsgDefine
{
	MSG_FB_CD = 204
}
