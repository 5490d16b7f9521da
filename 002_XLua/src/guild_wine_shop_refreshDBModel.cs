/*
 * Serializable guild_wine_shop_refreshDB record holding a single string, plus an int-keyed pair.
 */
using System;

[Serializable]
public class guild_wine_shop_refreshDBPair
{
    public int Key;
    public guild_wine_shop_refreshDB Value;
}

[Serializable]
public class guild_wine_shop_refreshDB
{
    public string _buyConsume;
}
