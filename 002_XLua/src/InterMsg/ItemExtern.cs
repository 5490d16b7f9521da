namespace InterMsg
{
	/// <summary>
	/// Keys of an item's extra data as LLingItemTipPanelView reads them (the eight-trigram slot and
	/// the spirit rune level). Nothing in the client gives the numbers, so they keep declaration order.
	/// </summary>
	public enum ItemExtern
	{
		BaGuaWeiZhi,
		BaGuaLingFuLv
	}
}
