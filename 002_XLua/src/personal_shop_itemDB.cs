using System;

/// <summary>
/// One item sold in a personal shop and its price.
/// </summary>
[Serializable]
public class personal_shop_itemDB
{
    public int _shop_type;
    public int _item_id;
    public int _item_num;
    public int _buy_cost_item_id;
    public int _buy_cost_item_num;
}
