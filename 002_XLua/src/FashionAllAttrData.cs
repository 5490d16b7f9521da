/// <summary>
/// One attribute row: its code, value, table sort order, and whether it is a mount conversion rate.
/// </summary>
public class FashionAllAttrData
{
	public int attrKey;

	public long attrValue;

	public int sortIndex;

	public bool sttrConvRateIs;
}
