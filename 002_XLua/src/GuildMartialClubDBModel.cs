/*
 * Serializable GuildMartialClubDB record (int level and money fields plus an icon string), and a
 * pair type holding one record under an int Key.
 */
using System;

[Serializable]
public class GuildMartialClubDBPair
{
    public int Key;
    public GuildMartialClubDB Value;
}

[Serializable]
public class GuildMartialClubDB
{
    public int _level;

    public int _upgrade_money;

    public int _need_copper_money;

    public string _icon;
}
