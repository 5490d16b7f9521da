/// <summary>
/// Values of ShopMsgBack as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to and
/// from int. They are the talks of the shop window 101 as ShopNewPanelView.cs reads them: 0 the shop
/// items, 1 their update after a buy, 21 the card shop data, 22 a card shop buy; nothing gives the
/// shop list, which keeps the order it is first met in.
/// </summary>
public enum ShopMsgBack
{
	MSG_S_C_OPENSHOP = 0,
	MSG_S_C_BUY_INFO = 1,
	MSG_S_C_SHOPLIST_INFO,
	MSG_S_C_CARD_SHOPINFO = 21,
	MSG_S_C_CARD_BUYINFO = 22
}
