using System;

/// <summary>
/// Pair record for peakedness_fight_rank_awardDB, keyed by int.
/// </summary>
[Serializable]
public class peakedness_fight_rank_awardDBPair
{
    public int Key;
    public peakedness_fight_rank_awardDB Value;
}
