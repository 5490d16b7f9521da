namespace InterMsg
{
	/// <summary>
	/// Values of InterMsg.TaskRunBusinessType as AuctionItemPrefabLogic.cs and its neighbours use them.
	/// TaskBusiness_Count is run-business task type 4, the task that asks for items
	/// (CommercialTaskPanel.cs, DressEquipTipData.cs).
	/// </summary>
	public enum TaskRunBusinessType
	{
		TaskBusiness_Count = 4
	}
}
