using System;

/// <summary>
/// Pair record for pet_feed_unlockDB, keyed by int.
/// </summary>
[Serializable]
public class pet_feed_unlockDBPair
{
    public int Key;
    public pet_feed_unlockDB Value;
}
