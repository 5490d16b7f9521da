/// <summary>
/// Ids GWDespData.cs passes through MsgDispatch as RefreshUiMsgType. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2050000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum RefreshUiMsgType
{
	RefrshUIMsgType_PubBg = 2050000
}
