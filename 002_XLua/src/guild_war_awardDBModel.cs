/*
 * Serializable guild_war_awardDB record of two ints, plus its int-keyed pair.
 */
using System;

[Serializable]
public class guild_war_awardDBPair
{
    public int Key;
    public guild_war_awardDB Value;
}

[Serializable]
public class guild_war_awardDB
{
    public int _id;

    public int _award_show;
}
