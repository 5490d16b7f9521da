/*
 * Serializable GuildRaisePigsPublicDB record whose four fields are all strings, plus an int-keyed
 * pair holding one.
 */
using System;

[Serializable]
public class GuildRaisePigsPublicDBPair
{
    public int Key;
    public GuildRaisePigsPublicDB Value;
}

[Serializable]
public class GuildRaisePigsPublicDB
{
    public string _fodder;

    public string _needExp;

    public string _fastFlyConsume;

    public string _fodderCost;
}
