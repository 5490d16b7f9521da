/// <summary>
/// Values of BlueLuaProtoType as CustomBuiltWelfareData.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum BlueLuaProtoType
{
	BLUE_LOGIN_AWARD_INFO,
	BLUE_GET_LOGIN_AWARD,
	BLUE_GIFT_INFO,
	BLUE_GET_GIFT,
	BLUE_GET_SHOP_PANEL,
	BLUE_BUY_GOODS
}
