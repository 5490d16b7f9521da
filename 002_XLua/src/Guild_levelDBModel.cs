/*
 * Serializable Guild_levelDB record: the GuildVaultDB fields plus _needLevelSum and a _flag
 * string, and its int-keyed pair.
 */
using System;

[Serializable]
public class Guild_levelDBPair
{
    public int Key;
    public Guild_levelDB Value;
}

[Serializable]
public class Guild_levelDB
{
    public int _level;

    public int _upgrade_money;

    public int _need_copper_money;

    public int _needLevelSum;

    public string _flag;

    public string _icon;
}
