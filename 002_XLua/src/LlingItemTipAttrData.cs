/// <summary>
/// Holds one attribute row: id, value, sort index and guaId string.
/// </summary>
public class LlingItemTipAttrData
{
    public int attrId;
    public long attrValue;
    public int sortIndex;
    public string guaId;
}
