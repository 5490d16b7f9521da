/*
 * Serializable GuildMiscDB record of two int limits and two strings, plus a pair type binding an
 * int Key to one record.
 */
using System;

[Serializable]
public class GuildMiscDBPair
{
    public int Key;
    public GuildMiscDB Value;
}

[Serializable]
public class GuildMiscDB
{
    public int _nameWordLimit;

    public int _flagLengthLimit;

    public string _wineShopRefrshTime;

    public string _changeGuildFlagConsume;
}
