using System;

/// <summary>
/// Pair record for online_rewardDB, keyed by int.
/// </summary>
[Serializable]
public class online_rewardDBPair
{
    public int Key;
    public online_rewardDB Value;
}
