namespace PlayerSculptTools
{
	/// <summary>
	/// Values of PlayerSculptTools.PlayerSculetAnimotion as ViewingWingPanelView.cs and its neighbours
	/// use them. Nothing in the client gives the numbers, so members keep the order they are first met
	/// in.
	/// </summary>
	public enum PlayerSculetAnimotion
	{
		ANIMOTION_SHOW_STAND
	}
}
