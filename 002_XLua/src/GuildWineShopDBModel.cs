/*
 * Serializable GuildWineShopDB record: the GuildVaultDB fields plus a _refreshWineShopConsume
 * string, and a pair keying it by int.
 */
using System;

[Serializable]
public class GuildWineShopDBPair
{
    public int Key;
    public GuildWineShopDB Value;
}

[Serializable]
public class GuildWineShopDB
{
    public int _level;

    public int _upgrade_money;

    public int _need_copper_money;

    public string _refreshWineShopConsume;

    public string _icon;
}
