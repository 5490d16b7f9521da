namespace GodPowerEquip
{
	/// <summary>
	/// Values of GodPowerEquip.C_SubType as GodPowerLeftPanelView.cs and its neighbours use them.
	/// BuyEnergy is the "GodPowerEquip" talk 105 that GodPowerBossPanelView.cs sends from the same
	/// energy purchase prompt.
	/// </summary>
	public enum C_SubType
	{
		BuyEnergy = 105
	}
}
