/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as SceneNoticeProtoDefine. Members whose
/// handler another listener registers under a literal id have that id (S_Scene_Leave 1073).
/// </summary>
public enum SceneNoticeProtoDefine
{
	S_Scene_Leave = 1073
}
