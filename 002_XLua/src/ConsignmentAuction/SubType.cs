namespace ConsignmentAuction
{
	/// <summary>
	/// Values of ConsignmentAuction.SubType as AuctionItemPrefabLogic.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum SubType
	{
		CSMsg_Get_Goods_Req,
		CS_Consign_Item_Info,
		CS_Consign_Attention,
		CS_Consign_CancelAttention
	}
}
