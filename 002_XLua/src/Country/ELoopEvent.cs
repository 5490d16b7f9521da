namespace Country
{
	/// <summary>
	/// Values of Country.ELoopEvent as NationWarPanelView.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ELoopEvent
	{
		NationWar_OpneInfo,
		Nation_Histroy,
		Nation_Diplomacy,
		Nation_WarAwardInfo,
		Nation_WarInfo
	}
}
