namespace ConsignmentAuction
{
	/// <summary>
	/// Values of ConsignmentAuction.ReqType as AuctionItemPrefabLogic.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ReqType
	{
		Type_MyItem
	}
}
