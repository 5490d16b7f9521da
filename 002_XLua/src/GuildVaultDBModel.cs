/*
 * Serializable GuildVaultDB record with the same fields as GuildMartialClubDB, plus its int-keyed
 * pair.
 */
using System;

[Serializable]
public class GuildVaultDBPair
{
    public int Key;
    public GuildVaultDB Value;
}

[Serializable]
public class GuildVaultDB
{
    public int _level;

    public int _upgrade_money;

    public int _need_copper_money;

    public string _icon;
}
