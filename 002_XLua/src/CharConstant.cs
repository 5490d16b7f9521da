/// <summary>
/// Values of CharConstant as MyTeamPanelView.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum CharConstant
{
	MONEY_YUANBAO,
	MONEY_YUANBAO_BIND,
	MONEY_JINGQI,
	MONEY_YINLIANG
}
