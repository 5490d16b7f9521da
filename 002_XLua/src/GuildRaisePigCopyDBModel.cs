/*
 * Serializable GuildRaisePigCopyDB record of two strings and an int, plus a Key/Value pair holding
 * one.
 */
using System;

[Serializable]
public class GuildRaisePigCopyDBPair
{
    public int Key;
    public GuildRaisePigCopyDB Value;
}

[Serializable]
public class GuildRaisePigCopyDB
{
    public string _mapID;

    public string _passAwards;

    public int _outTime;
}
