/*
 * Serializable housePet_levelDB record of an int _level and three strings, plus its int-keyed
 * pair.
 */
using System;

[Serializable]
public class housePet_levelDBPair
{
    public int Key;
    public housePet_levelDB Value;
}

[Serializable]
public class housePet_levelDB
{
    public int _level;

    public string _attr;

    public string _upgrade_exp;

    public string _upgrade_cost;
}
