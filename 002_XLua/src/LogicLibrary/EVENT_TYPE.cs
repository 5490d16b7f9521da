/// <summary>
/// Values of EVENT_TYPE as XingYunZhuanPanLogic.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class EVENT_TYPE
{
	public const int LUA_MSG = 0;
	public const int GAME_MONEYCHANGE = 1;
	public const int SHOW_TIP = 2;
	public const int UPDATE_PUB_ITEM = 3;
	public const int SHOW_GETTIP = 4;
}
