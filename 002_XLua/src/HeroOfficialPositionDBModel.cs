/*
 * Serializable HeroOfficialPositionDB record with a level, a DBVector2 array, a single DBVector2
 * and a name, plus its pair.
 */
using System;

[Serializable]
public class HeroOfficialPositionDBPair
{
    public int Key;
    public HeroOfficialPositionDB Value;
}

[Serializable]
public class HeroOfficialPositionDB
{
    public int _level;

    public DBVector2[] _attr;

    public DBVector2 _consume;

    public string _name;
}
