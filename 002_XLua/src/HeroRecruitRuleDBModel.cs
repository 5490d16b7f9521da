/*
 * Serializable HeroRecruitRuleDB record whose _consume is a string array between two ints, plus an
 * int-keyed pair.
 */
using System;

[Serializable]
public class HeroRecruitRuleDBPair
{
    public int Key;
    public HeroRecruitRuleDB Value;
}

[Serializable]
public class HeroRecruitRuleDB
{
    public int _type;

    public string[] _consume;

    public int _heroSoulNum;
}
