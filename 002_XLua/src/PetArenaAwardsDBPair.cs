using System;

/// <summary>
/// Pair record for PetArenaAwardsDB, keyed by int.
/// </summary>
[Serializable]
public class PetArenaAwardsDBPair
{
    public int Key;
    public PetArenaAwardsDB Value;
}
