namespace LogicLibrary
{
	/// <summary>
	/// Kind of a shop, as the shop config table's type column holds it. Nothing gives the numbers; None
	/// is the "no kind" default and the others keep the order of ShopMiddleItemView's switch.
	/// </summary>
	public enum ShopType
	{
		None,
		Shop,
		Change,
		Score,
		pShop,
		GodPower
	}
}
