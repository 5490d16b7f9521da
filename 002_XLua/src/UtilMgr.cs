/// <summary>
/// Holder of the UtilMgr.* types the callers name; only these nested types are used.
/// </summary>
public class UtilMgr
{
	/// <summary>
	/// Values of UtilMgr.ItemSourceJumpType as HunHuanSystemPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ItemSourceJumpType
	{
		OpenPanel
	}
}
