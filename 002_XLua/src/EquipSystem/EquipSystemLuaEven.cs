namespace EquipSystem
{
	/// <summary>
	/// Values of EquipSystem.EquipSystemLuaEven as EquipCapeWashPanelView.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EquipSystemLuaEven
	{
		C_S_CapeWash,
		C_S_CapeSaveWashAttr
	}
}
