/// <summary>
/// Ids MountWashPanelView.cs passes through MsgDispatch as EventKey. Members whose handler another
/// listener registers under a literal id have that id (MountWashPanelViewRefreshRedPoint 100121).
/// </summary>
public static class EventKey
{
	public const int MountWashPanelViewRefreshRedPoint = 100121;
}
