using DataLibrary;
using LogicLibrary;
using UnityEngine;
using UnityEngine.SceneManagement;
using AllaNor;

/// <summary>
/// Plain data record for one shop entry, including how many times it has been bought and its
/// display state.
/// </summary>
public class ShopMiddleItemData
{
    public int itemKey;
    public int shopId;
    public int itemId;
    public ShopType shopType;
    public int haveTimes;// 已购买次数
    public int sumTimes; // 总可购买次数
    public int nState;   // 显示类型
    public int extState; // 扩展状态，目前适用于时装是否展示NEW
}
