/// <summary>
/// Ids TreasureMapView.cs passes through MsgDispatch as GameMsgDef. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2026000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum GameMsgDef
{
	GM_SHOW_COMMON_ITEM = 2026000,
	GM_PUBBG_SHOW = 2026001,
	GM_SHOW_TREASURETIP = 2026002
}
