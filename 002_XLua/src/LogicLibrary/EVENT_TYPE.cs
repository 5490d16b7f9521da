/// <summary>
/// MsgDispatch ids XingYunZhuanPanLogic.cs listens on and sends. Each is the id the other
/// listeners or senders of the same handler or payload use: LUA_MSG 219 (the Lua-module message
/// the CommonLuaMsg handlers hear), GAME_MONEYCHANGE 175 (InterProtocol.cNotifyGameMoneyChange,
/// which the other money listeners hear), SHOW_TIP 100095 (a TipParam), UPDATE_PUB_ITEM 100017 (a
/// UtilItemParam) and SHOW_GETTIP 100203 (a typeId/num dictionary).
/// </summary>
public static class EVENT_TYPE
{
	public const int LUA_MSG = 219;
	public const int GAME_MONEYCHANGE = 175;
	public const int SHOW_TIP = 100095;
	public const int UPDATE_PUB_ITEM = 100017;
	public const int SHOW_GETTIP = 100203;
}
