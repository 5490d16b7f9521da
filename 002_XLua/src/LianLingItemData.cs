/*
 * Holds one item entry: slot position, server item, extra attribute and data, counts and creation
 * time. The constructor gives haveGuaIds an empty list.
 */
using System.Collections.Generic;

public class LianLingItemData{
    public int mPosition;
    public InterMsg.InterItem dataItem;
    public item.ExtraAttr attrData;
    public item.ExtraData extraData;
    public int nCe;
    public int nStar1;
    public int nStar2;
    public long creatTime;
    public List<int> haveGuaIds;

    public LianLingItemData()
    {
        haveGuaIds =new List<int>();
    }
}
