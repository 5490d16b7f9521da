using System;

/// <summary>
/// Pair record for pet_baseDB, keyed by int.
/// </summary>
[Serializable]
public class pet_baseDBPair
{
    public int Key;
    public pet_baseDB Value;
}
