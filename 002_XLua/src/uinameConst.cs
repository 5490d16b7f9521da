/// <summary>
/// Holder of the uinameConst.* types the callers name; only these nested types are used.
/// </summary>
public class uinameConst
{
	/// <summary>
	/// Values of uinameConst.N_UInameTable as FlowerSystemOverPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum N_UInameTable
	{
		SOCIAL_SYSTEM_FRIEND,
		A_PLAYEVENT_PAPER
	}
}
