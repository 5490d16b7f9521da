/// <summary>
/// Holder of the TipPanel.* types the callers name; only these nested types are used.
/// </summary>
public class TipPanel
{
	/// <summary>
	/// Ids GuideTipPanelData.cs passes through MsgDispatch as TipPanel.EventId. COMMON_TIP carries a
	/// TipParam, like every literal sender of 100095.
	/// </summary>
	public static class EventId
	{
		public const int COMMON_TIP = 100095;
	}
}
