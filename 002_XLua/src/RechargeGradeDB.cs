/*
 * A serializable record that pairs an Int32 _rechargePrice with the String fields _goodsName and
 * _productId, plus its Int32-keyed pair.
 */
using System;

[Serializable]
public class RechargeGradeDB
{
    public Int32 _rechargePrice;
    public String _goodsName;
    public Int32 _rechargeType;
    public String _productId;
}

[Serializable]
public class RechargeGradeDBPair
{
    public Int32 Key;
    public RechargeGradeDB Value;
}
