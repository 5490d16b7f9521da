/// <summary>
/// Values of ShopType_Enum as ShopMiddleItemView.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum ShopType_Enum
{
	TYPE_CITYPAY,
	TYPE_COMPETESHOP
}
