/*
 * Serializable housePet_starDB record and its pair: four ints, two strings and a DBVector2 array,
 * with _next_star held as an int beside _star.
 */
using System;

[Serializable]
public class housePet_starDBPair
{
    public int Key;
    public housePet_starDB Value;
}

[Serializable]
public class housePet_starDB
{
    public int _housePet_id;

    public int _star;

    public string _attr;

    public int _level_limit;

    public string _upgrade_cost;

    public int _next_star;

    public DBVector2[] _qua_max_limit;
}
