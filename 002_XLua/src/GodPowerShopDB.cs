using UnityEngine;
using System;

[Serializable]
public class GodPowerShopDBPair
{
    public int          Key;
    
    public GodPowerShopDB                 Value;

}




/// <summary>
/// Shop item row: gives _count of _itemId for _consumeNum of _consumeItemId, within purchase
/// limits.
/// </summary>
[Serializable]
public class GodPowerShopDB 
{
    public int _goodsId; //int :  商品类型
    public int _shopId; //int :  商店场景
    public int _itemId; //int :  道具I代Ⅾ
    public int _count; //int :  道具数量
    public int _consumeItemId; //int :  消耗道具I代Ｄ
    public int _consumeNum; //int :  数量
    public int _limitBuyType; //int :  限购类型
    public int _limitNum; //int :  限购数量
}
