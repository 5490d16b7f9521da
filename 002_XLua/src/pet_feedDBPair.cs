using System;

/// <summary>
/// Pair record for pet_feedDB, keyed by int.
/// </summary>
[Serializable]
public class pet_feedDBPair
{
    public int Key;
    public pet_feedDB Value;
}
