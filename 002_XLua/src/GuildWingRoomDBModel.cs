/*
 * Serializable GuildWingRoomDB record, shaped like GuildVaultDB but without a _level field, plus
 * its pair.
 */
using System;

[Serializable]
public class GuildWingRoomDBPair
{
    public int Key;
    public GuildWingRoomDB Value;
}

[Serializable]
public class GuildWingRoomDB
{
    public int _upgrade_money;

    public int _need_copper_money;

    public string _icon;
}
