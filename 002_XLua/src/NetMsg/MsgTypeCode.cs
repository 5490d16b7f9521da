namespace NetMsg
{
	/// <summary>
	/// Ids SittingData.cs passes through MsgDispatch as NetMsg.MsgTypeCode. Where nothing gives a
	/// number, members keep the order they are first met in, numbered upward from 2101000, above every
	/// id in use, so they cannot collide with another message.
	/// </summary>
	public enum MsgTypeCode
	{
		MSG_S2C_BUFF_STATUS = 2101000,
		MSG_S2C_TICKOUT = 2101001,
		MSG_S2C_CONNECT_CLOSE = 2101002,
		MSG_S2C_DISCONNECT = 2101003,
		MSG_S2C_JUHUA_CMD = 2101004
	}
}
