/// <summary>
/// Ids CrossServerMatchPanelData.cs passes through MsgDispatch as UI_EVENT. Members whose handler
/// another listener registers under a literal id have that id (REFRESH_SWITCH 100121).
/// </summary>
public static class UI_EVENT
{
	public const int REFRESH_SWITCH = 100121;
}
