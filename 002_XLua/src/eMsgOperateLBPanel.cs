/// <summary>
/// Ids BTNewPlayerPanelData.cs passes through MsgDispatch as eMsgOperateLBPanel. Where nothing
/// gives a number, members keep the order they are first met in, numbered upward from 2707000,
/// above every id in use; no file sends or hears them under another number.
/// </summary>
public enum eMsgOperateLBPanel
{
	ClosePanel_RookieTask = 2707000
}
