/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as S_Add_Task_Struct_ImplDefine. Nothing gives
/// the others; they keep the order they are first met in, numbered upward from 2053000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum S_Add_Task_Struct_ImplDefine
{
	MSG_DEF_ADD_TASK = 2053000
}
