/// <summary>
/// Ids DownloadPackagePanelView.cs passes through MsgDispatch as EEvents. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2060000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum EEvents
{
	ShowCommTip = 2060000
}
