/*
 * Serializable guild_groupBuyDB record and its pair. _front_show_single_award is an int while
 * _front_show_group_award is a string; every other field is an int or a string.
 */
using System;

[Serializable]
public class guild_groupBuyDBPair
{
    public int Key;
    public guild_groupBuyDB Value;
}

[Serializable]
public class guild_groupBuyDB
{
    public string _name;

    public int _old_price;

    public int _cur_price;

    public int _cost_item_id;

    public string _group_member;

    public string _tag_icon;

    public string _title_icon;

    public int _front_show_single_award;

    public string _front_show_group_award;
}
