/*
 * Serializable GuildRaisePigsLevelAwardDB record of two ints and four strings, and a pair class
 * that keys one such record by an int.
 */
using System;

[Serializable]
public class GuildRaisePigsLevelAwardDBPair
{
    public int Key;
    public GuildRaisePigsLevelAwardDB Value;
}

[Serializable]
public class GuildRaisePigsLevelAwardDB
{
    public int _level;

    public int _quality;

    public string _awards;

    public string _name;

    public string _qualityColorDesc;

    public string _disc;
}
