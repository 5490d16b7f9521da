/*
 * Serializable HeroCfgDB record and its int-keyed pair. Three fields each hold a single DBVector2,
 * while _addHeroInfluence holds an array of them; the rest are ints and strings.
 */
using System;

[Serializable]
public class HeroCfgDBPair
{
    public int Key;
    public HeroCfgDB Value;
}

[Serializable]
public class HeroCfgDB
{
    public int _heroId;

    public string _name;

    public int _quality;

    public int _initStar;

    public int _aptitude;

    public DBVector2 _actConsumeCard;

    public DBVector2 _actConsumeSoulStone;

    public DBVector2 _cardDecompose;

    public DBVector2[] _addHeroInfluence;

    public string _Introduction;

    public string _desc;

    public string _letterName;
}
