namespace GodPowerEquip
{
	/// <summary>
	/// Values of GodPowerEquip.GodPowerEquip_Msg as GodPowerEquipPanelLogic.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum GodPowerEquip_Msg
	{
		GET_GODBOSSLIST_REQ,
		CHALLENGE_GODBOSS_REQ
	}
}
