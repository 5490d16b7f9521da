/// <summary>
/// Ids UIMsgReceive.7.cs passes through MsgDispatch as EventEnum. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2215000, above every id in
/// use, so they cannot collide with another message. UI_TIPS is 100095: sent with a TipParam, like
/// every literal sender of 100095.
/// </summary>
public static class EventEnum
{
	public const int UI_TIPS = 100095;
	public const int NET_RECONNECT = 2215001;
}
