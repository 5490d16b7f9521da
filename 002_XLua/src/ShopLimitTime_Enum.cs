/// <summary>
/// Values of ShopLimitTime_Enum as ShopMiddleItemView.cs and its neighbours use them; callers cast
/// them to and from int. They are the god power shop's _limitBuyType numbers as GodPowerShopItemData.cs
/// reads them: 2 day, 3 week, 4 month (tips G_P_S_I_D_1 to 3), 1 the type sent as -1.
/// </summary>
public enum ShopLimitTime_Enum
{
	DAY = 2,
	WEEK = 3,
	MONTH = 4,
	FARSERVER = 1
}
