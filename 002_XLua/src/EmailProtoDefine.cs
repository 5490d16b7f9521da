/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as EmailProtoDefine. Members whose handler
/// another listener registers under a literal id have that id (S_C_EMAIL_DATA_LIST_RSP 1012).
/// </summary>
public enum EmailProtoDefine
{
	S_C_EMAIL_DATA_LIST_RSP = 1012
}
