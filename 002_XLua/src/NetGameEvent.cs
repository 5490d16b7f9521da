/// <summary>
/// Ids NewDialogControllerSpecial.cs passes through MsgDispatch as NetGameEvent. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2051000, above every id
/// in use; no file sends or hears them under another number.
/// </summary>
public enum NetGameEvent
{
	SDBClose = 2051000
}
