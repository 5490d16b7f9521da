/// <summary>
/// Ids GameYimManager.cs passes through MsgDispatch as GameMessage. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2701000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum GameMessage
{
	GM_YM_FINSIH_SPEACH = 100303,
	GM_YM_RECV_MSG = 100300,
	GM_YM_DOWN_VOIDE_FINIDH = 100304
}
