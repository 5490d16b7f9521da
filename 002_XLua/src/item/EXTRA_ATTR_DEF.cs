namespace item
{
	/// <summary>
	/// Values of item.EXTRA_ATTR_DEF as InterClient.ItemCollections.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EXTRA_ATTR_DEF
	{
		POWERBOARD,
		PET_PERFECT_SCORE,
		PET_EXTRA_ATTRIBUTE,
		FOURSYS_EQUIP_ATTRIBUTE,
		EXCELLENT_ATTRIBUTE,
		EQUIP_EXTRA_ATTRIBUTE
	}
}
