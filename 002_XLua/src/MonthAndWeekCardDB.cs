using System;

/// <summary>
/// Month or week card: price, daily item and the rewards given on activation.
/// </summary>
[Serializable]
public class MonthAndWeekCardDB
{
    public int _buyPrice;
    public int _itemId; // item given every day
    public int _dayGetNum; // amount given every day
    public string _desp; // description lines separated by '#'
    public DBVector3[] _active_reward; // item id (x) and count (y) given on activation
}
