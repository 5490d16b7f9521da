using System;

/// <summary>
/// Pair record for mounting_yDB, keyed by int.
/// </summary>
[Serializable]
public class mounting_yDBPair
{
    public int Key;
    public mounting_yDB Value;
}
