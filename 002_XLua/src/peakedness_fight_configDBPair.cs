using System;

/// <summary>
/// Pair record for peakedness_fight_configDB, keyed by int.
/// </summary>
[Serializable]
public class peakedness_fight_configDBPair
{
    public int Key;
    public peakedness_fight_configDB Value;
}
