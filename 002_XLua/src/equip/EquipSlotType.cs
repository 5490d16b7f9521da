namespace equip
{
	/// <summary>
	/// Equipment slot positions as WingLianLingPanelLogic.GetGuaItemPosition names the wing's eight
	/// spirit slots. Nothing in the client gives the numbers, so they keep declaration order.
	/// </summary>
	public enum EquipSlotType
	{
		EQUIP_BAOSHI1,
		EQUIP_BAOSHI2,
		EQUIP_BAOSHI3,
		EQUIP_BAOSHI4,
		EQUIP_BAOSHI5,
		EQUIP_BAOSHI6,
		EQUIP_BAOSHI7,
		EQUIP_BAOSHI8,
	}
}
