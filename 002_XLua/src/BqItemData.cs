using System.Collections.Generic;
using TreasureWare;

[XLua.Hotfix]
public class BqItemData
{
    /// <summary>
    /// 法宝数据ID
    /// </summary>
    public int nId;
    /// <summary>
    /// 默认法宝配置ID
    /// </summary>
    public int defaultNce;

    /// <summary>
    /// 法宝具体数据
    /// </summary>
    public TreasureWareInfo dataItem;

    /// <summary>
    /// 初始排序处理
    /// </summary>
    public long sortIndex;

    /// <summary>
    /// 是否激活
    /// </summary>
    public int activeIs;
}

/// <summary>
/// 法宝珠子数据
/// </summary>
[XLua.Hotfix]
public class BqBeadData
{
    /// <summary>
    /// 法宝数据ID
    /// </summary>
    public int bqItemId;
    /// <summary>
    /// 珠子ID
    /// </summary>
    public int beadId;
    /// <summary>
    /// 参加合成
    /// </summary>
    public int sortIndex;
    /// <summary>
    /// 珠子属性数据
    /// </summary>
    public List<BqBeadAttrData> attrDataList;

    /// <summary>
    /// The list is created here, so attrDataList is never null on a new instance.
    /// </summary>
    public  BqBeadData()
    {
        attrDataList = new List<BqBeadAttrData>();
    }
}
/// <summary>
/// 法宝珠子属性数据
/// </summary>
[XLua.Hotfix]
public class BqBeadAttrData
{
    public int attrId;
    /// <summary>
    /// 是否参加合成
    /// </summary>
    public int sortIndex;
    /// <summary>
    /// 属性数值大小
    /// </summary>
    public float attrValue;
    /// <summary>
    /// Kept separately from attrValue; this class does not relate the two.
    /// </summary>
    public float baseValue;
}

[XLua.Hotfix]
public class AttrSortShow
{
	public int attrId;
	public float attrValue;
	public float attrBaseValue;
	public int attrSort;
}
