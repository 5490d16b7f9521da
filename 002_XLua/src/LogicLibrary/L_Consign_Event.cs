/// <summary>
/// Values of L_Consign_Event as AuctionSaleRecordItemLogic.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum L_Consign_Event
{
	LCE_AUCTION,
	LCE_AUCTION_LOWER,
	LCE_AUCTION_BUY,
	LCE_AUCTION_CANCEL,
	LCE_SOLD,
	LCE_ACQUIRE
}
