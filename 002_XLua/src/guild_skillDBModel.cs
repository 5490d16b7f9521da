/*
 * Serializable guild_skillDB record and its int-keyed pair; _plyLearnConsume is a string while
 * _guildStudyConsume is an int.
 */
using System;

[Serializable]
public class guild_skillDBPair
{
    public int Key;
    public guild_skillDB Value;
}

[Serializable]
public class guild_skillDB
{
    public int _skillId;

    public string _name;

    public int _level;

    public int _guildStudyConsume;

    public int _guildStudyNeedMartialClubLv;

    public string _plyLearnConsume;
}
