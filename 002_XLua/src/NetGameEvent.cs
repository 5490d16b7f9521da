/// <summary>
/// Ids NewDialogControllerSpecial.cs passes through MsgDispatch as NetGameEvent. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2051000, above every id
/// in use, so they cannot collide with another message.
/// </summary>
public enum NetGameEvent
{
	SDBClose = 2051000
}
