/// <summary>
/// Ids FBTipCtrlLogic.cs passes through MsgDispatch as EMessgaeType. Members whose handler another
/// listener registers under a literal id have that id (CommonLuaMsg 219, GameMoneyChange 175,
/// Connect_Fail 1000001, MAP_ENTER_ACK 1071). Where nothing gives a number, members keep the order
/// they are first met in, numbered upward from 2007000, above every id in use; no file sends
/// or hears them under another number.
/// </summary>
public enum EMessgaeType
{
	CommonLuaMsg = 219,
	GameMoneyChange = 175,
	OpenRegistration = 2007000,
	FreshRegistration = 2007001,
	RefurbishFairyPlace = 2007002,
	Connect_Fail = 1000001,
	FBFail = 2007003,
	MAP_ENTER_ACK = 1071
}
