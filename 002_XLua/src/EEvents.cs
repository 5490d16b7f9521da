/// <summary>
/// Ids DownloadPackagePanelView.cs passes through MsgDispatch as EEvents. ShowCommTip is 100095:
/// sent with a TipParam, like every literal sender of 100095.
/// </summary>
public enum EEvents
{
	ShowCommTip = 100095
}
