/// <summary>
/// Ids of client messages UIMsgReceive sends through MsgDispatch to open panels and pass clicks.
/// OpenCommTip carries a TipParam like every sender of 100095 (the confirm window). Nothing gives
/// the other numbers; they keep the order they are first met in, numbered upward from
/// 2001300, above every id in use; no file sends or hears them under another number.
/// </summary>
public static class ProtoConst
{
	public const int OpenCommTip = 100095;
	public const int UI_PLAYER_ADD_PROP = 2001301;
	public const int UIShangWu = 2001302;
	public const int PLAYER_CLICK_BUTTON = 2001303;
	public const int PLAYERZIDONG = 2001304;
	public const int UIXiuLianSystem = 2001305;
	public const int UIHuoLi = 2001306;
	public const int UIGodDomain = 2001307;
	public const int UIRankPanel = 2001308;
	public const int UIShenMi = 2001309;
	public const int UIMyMarriage = 2001310;
	public const int UIPortableShop = 2001311;
	public const int UIOpenLoginBgPanel = 2001312;
	public const int UIOpenLoginReconnPanel = 2001313;
}
