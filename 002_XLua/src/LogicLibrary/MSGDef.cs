/// <summary>
/// Ids MallDuiHuanItemLogic.cs passes through MsgDispatch as MSGDef. Members whose handler another
/// listener registers under a literal id have that id (MSG_ITEM_CHANGE 1000003). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2014000, above every id
/// in use; no file sends or hears them under another number.
/// UTIL_SHOW_ITEM_ICON_PARENT is 100017: sent with a UtilItemParam, like the literal senders of 100017.
/// </summary>
public enum MSGDef
{
	MSG_ITEM_CHANGE = 1000003,
	UTIL_SHOW_ITEM_ICON_PARENT = 100017,
	MSG_MALL_DUIHUAN_SHOW_YESORNO = 2014001,
	MSG_GROUP_OTHER_LEAVE_GROUP = 2014002
}
