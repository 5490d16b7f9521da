/// <summary>
/// Values of SendToServerPackageType as AuctionShelvePanelLogic.cs and its neighbours use them;
/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
/// order they are first met in.
/// </summary>
public enum SendToServerPackageType
{
	CSMsg_Auction_Query_Rec,
	CSMsg_Auction_Get_Goods,
	CSMsg_AuctionAddGoodFortune,
	CSMsg_reassign_item,
	CSMsg_Auction_Change_Price,
	CSMsg_Get_Info,
	CSMsgDefinition_Self_SellupNtfy,
	CSMsg_Auction_BuyGood_Sucsess,
	CSMsg_Auction_Success_Back_Per_Item,
	D_CS_Goods_Begging,
	CSMsg_Auction_Get_Goods_Info,
	CSMsg_Auction_Query_BuyGood
}
