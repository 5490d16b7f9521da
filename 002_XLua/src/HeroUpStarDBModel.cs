/*
 * Serializable HeroUpStarDB record with three int fields, two DBVector2 arrays and a single
 * DBVector2, plus a pair holding it under an int Key.
 */
using System;

[Serializable]
public class HeroUpStarDBPair
{
    public int Key;
    public HeroUpStarDB Value;
}

[Serializable]
public class HeroUpStarDB
{
    public int _cfgId;

    public int _id;

    public int _star;

    public DBVector2[] _attr;

    public DBVector2 _needSoulStoneNum;

    public DBVector2[] _addHeroInfluence;
}
