using System;

/// <summary>
/// Pair record for PetArenaDailyRankAwardsDB, keyed by int.
/// </summary>
[Serializable]
public class PetArenaDailyRankAwardsDBPair
{
    public int Key;
    public PetArenaDailyRankAwardsDB Value;
}
