/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as S_Add_Task_Struct_ImplDefine: the server's
/// message number InterClient dispatches the InterTask under (InterProtocol.cNotifyTaskChange 177).
/// </summary>
public enum S_Add_Task_Struct_ImplDefine
{
	MSG_DEF_ADD_TASK = 177
}
