/// <summary>
/// Which auction page a request or item belongs to. PanelType0 is 0, as AuctionBuyPanelLogic tests
/// the page against 0; nothing gives the other numbers, so they keep the order the auction logic
/// first names them in.
/// </summary>
public enum AuctionUIPanelState
{
	PanelType0 = 0,
	PublicPanel,
	AttentionPanel,
	ShelvePanel,
	CounterTopicPanel,
	_LoadInfo,
	PLAYER_ITEM_INFO
}
