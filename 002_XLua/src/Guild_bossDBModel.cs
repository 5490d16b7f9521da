/*
 * Serializable Guild_bossDB record holding an id, a DBVector2 array and a string, plus its pair.
 */
using System;

[Serializable]
public class Guild_bossDBPair
{
    public int Key;
    public Guild_bossDB Value;
}

[Serializable]
public class Guild_bossDB
{
    public int _id;

    public DBVector2[] _dis_award;

    public string _reward_show;
}
