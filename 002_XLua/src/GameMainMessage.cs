/// <summary>
/// Ids BossTargetTreasurePanelData.cs passes through MsgDispatch as GameMainMessage. Members whose
/// handler another listener registers under a literal id have that id (GMM_EVENT_ITEM_CHANGE
/// 1000003). Where nothing gives a number, members keep the order they are first met in, numbered
/// upward from 2025000, above every id in use; no file sends or hears them under another number.
/// GMM_GET_ITEM_FLY_ANIMA_GIVESERVER_INFO is 100017: sent with a UITextureParam, like the literal
/// senders of 100017.
/// </summary>
public enum GameMainMessage
{
	GMM_EVENT_ITEM_CHANGE = 1000003,
	GMM_GET_ITEM_FLY_ANIMA_GIVESERVER_INFO = 100017
}
