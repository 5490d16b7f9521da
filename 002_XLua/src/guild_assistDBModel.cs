/*
 * Serializable guild_assistDB record whose _bargain_price array uses DBVectorL2 rather than
 * DBVector2, plus an int-keyed pair.
 */
using System;

[Serializable]
public class guild_assistDBPair
{
    public int Key;
    public guild_assistDB Value;
}

[Serializable]
public class guild_assistDB
{
    public string _name;

    public int _item_id;

    public int _bargain_num;

    public int _buy_num;

    public int _old_price;

    public DBVectorL2[] _bargain_price;
}
