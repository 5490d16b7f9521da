namespace ResourceRecover
{
	/// <summary>
	/// Values of ResourceRecover.E_Choose_Type as WinLookingForPanelView.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum E_Choose_Type
	{
		EChoose_Silver,
		EChoose_Gold
	}
}
