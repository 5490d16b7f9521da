//神兵 武魂兵灵TIP中属性数据
public class ShenBingLlingItemTipAttrData  {
    public int attrId;
    public long attrValue;
    public int sortIndex;

    /// <summary>
    /// guaId is a string here, while haveGuaIds lists hold ints.
    /// </summary>
    public string guaId;
    public int guaNum;
    public int addValue;
}
