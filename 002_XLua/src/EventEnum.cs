/// <summary>
/// Ids UIMsgReceive.NetworkOutage.cs passes through MsgDispatch as EventEnum. NET_RECONNECT is
/// LocalMsgType.DISCONNECT_AND_RECONNECT, the name its sender logs. UI_TIPS is 100095: sent with a
/// TipParam, like every literal sender of 100095.
/// </summary>
public static class EventEnum
{
	public const int UI_TIPS = 100095;
	public const int NET_RECONNECT = 100306;
}
