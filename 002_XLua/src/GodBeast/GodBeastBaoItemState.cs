namespace GodBeast
{
	/// <summary>
	/// Values of GodBeast.GodBeastBaoItemState as GodBeastPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum GodBeastBaoItemState
	{
		BEOCCUPIED,
		ACTIVATED
	}
}
