namespace GodPowerEquip
{
	/// <summary>
	/// Values of GodPowerEquip.C_SubType as GodPowerLeftPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum C_SubType
	{
		BuyEnergy
	}
}
