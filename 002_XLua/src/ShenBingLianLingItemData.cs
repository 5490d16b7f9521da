/*
 * Holds one item entry like LianLingItemData, plus the nGuaNum and showIsGuaNum counts. The
 * constructor gives haveGuaIds an empty list, so new instances start non-null.
 */
using System.Collections.Generic;

public class ShenBingLianLingItemData{
    public int mPosition;
    public InterMsg.InterItem dataItem;
    public item.ExtraAttr attrData;
    public item.ExtraData extraData;
    public int nCe;
    public int nStar1;
    public int nStar2;
    public int nGuaNum;
    public long creatTime;
    public List<int> haveGuaIds;
    public int showIsGuaNum;

    public ShenBingLianLingItemData()
    {
        haveGuaIds = new List<int>();
    }
}
