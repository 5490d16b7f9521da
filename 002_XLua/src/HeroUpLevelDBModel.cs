/*
 * Serializable HeroUpLevelDB record: a DBVector2 array and a single DBVector2 beside two ints,
 * plus its pair.
 */
using System;

[Serializable]
public class HeroUpLevelDBPair
{
    public int Key;
    public HeroUpLevelDB Value;
}

[Serializable]
public class HeroUpLevelDB
{
    public DBVector2[] _attr;

    public int _needExp;

    public DBVector2 _consume;

    public int _upStarLimit;
}
