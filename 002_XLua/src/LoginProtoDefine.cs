/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as LoginProtoDefine. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2055000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum LoginProtoDefine
{
	S_C_Online_Timeout = 2055000
}
