/// <summary>
/// Ids Interface2144sdk.cs passes through MsgDispatch as EM_UI_ID. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2027000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum EM_UI_ID
{
	UI_COMM_TIP = 2027000
}
