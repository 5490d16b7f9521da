/// <summary>
/// Holder of the PlayerSculptTools.* types the callers name; only these nested types are used.
/// </summary>
public class PlayerSculptTools
{
	/// <summary>
	/// Values of PlayerSculptTools.PlayerSculetAnimotion as ViewingWingPanelView.cs and its neighbours
	/// use them. Nothing in the client gives the numbers, so members keep the order they are first met
	/// in.
	/// </summary>
	public static class PlayerSculetAnimotion
	{
		public const int ANIMOTION_SHOW_STAND = 0;
	}
}
