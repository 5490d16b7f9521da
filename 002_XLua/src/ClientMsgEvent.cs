/// <summary>
/// Ids GWDespData.cs passes through MsgDispatch as ClientMsgEvent. Members whose handler another
/// listener registers under a literal id have that id (ClientMsgEvent_DisConnect 1000001).
/// </summary>
public enum ClientMsgEvent
{
	ClientMsgEvent_DisConnect = 1000001
}
