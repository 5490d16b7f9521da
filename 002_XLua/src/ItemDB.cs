/// <summary>
/// Item sub-types (an item row's _sub_type) as QuickHPButton picks the healing items from the item
/// table. Nothing in the client gives the number, so it keeps declaration order.
/// </summary>
public static class ItemDB
{
	public enum _sub_type
	{
		HP
	}
}
