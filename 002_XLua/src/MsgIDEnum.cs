/// <summary>
/// Ids BangPaiShopPanelView.cs passes through MsgDispatch as MsgIDEnum. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2019000, above every
/// id in use; no file sends or hears them under another number.
/// MONEY_CHANGE_712 is 712, the number its name ends with.
/// </summary>
public enum MsgIDEnum
{
	MONEY_CHANGE_712 = 712,
	INTERFACE_FUNC_OTHER_CLEAR = 2019001
}
