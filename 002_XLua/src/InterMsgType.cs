/// <summary>
/// Ids ZuDuiItemData.cs passes through MsgDispatch as InterMsgType. Members whose handler another
/// listener registers under a literal id have that id (eGroupMsgGroupSetGetInfo 914). Nothing gives
/// the others; they keep the order they are first met in, numbered upward from 2009000, above every
/// id in use; no file sends or hears them under another number.
/// </summary>
public enum InterMsgType
{
	eGroupMsgSetGet = 2009000,
	eGroupMsgGroupSetGetInfo = 914,
	eGroupMsgTeamFuBenInfo = 2009001,
	eGroupMsgNoGroupFlag = 2009002
}
