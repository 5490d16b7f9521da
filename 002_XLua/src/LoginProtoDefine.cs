/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as LoginProtoDefine: the server's message
/// number (InterProtocol.cNotifySessionClosed 17, which AFSocket also sends with the reason).
/// </summary>
public enum LoginProtoDefine
{
	S_C_Online_Timeout = 17
}
