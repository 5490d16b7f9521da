/// <summary>
/// Ids BTNewPlayerPanelData.cs passes through MsgDispatch as eMsgOperateLBPanel. Where nothing
/// gives a number, members keep the order they are first met in, numbered upward from 2707000,
/// above every id in use, so they cannot collide with another message.
/// </summary>
public enum eMsgOperateLBPanel
{
	ClosePanel_RookieTask = 2707000
}
