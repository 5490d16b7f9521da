using System;

/// <summary>
/// Pair record for mood_rank_awardDB, keyed by int.
/// </summary>
[Serializable]
public class mood_rank_awardDBPair
{
    public int Key;
    public mood_rank_awardDB Value;
}
