/// <summary>
/// Ids BangPaiShopPanelView.cs passes through MsgDispatch as MsgIDEnum. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2019000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum MsgIDEnum
{
	MONEY_CHANGE_712 = 2019000,
	INTERFACE_FUNC_OTHER_CLEAR = 2019001
}
