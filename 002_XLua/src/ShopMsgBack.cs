/// <summary>
/// Values of ShopMsgBack as InterClient.8.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum ShopMsgBack
{
	MSG_S_C_OPENSHOP,
	MSG_S_C_BUY_INFO,
	MSG_S_C_SHOPLIST_INFO,
	MSG_S_C_CARD_SHOPINFO,
	MSG_S_C_CARD_BUYINFO
}
