using System;

/// <summary>
/// Pair record for pet_equip_evolutionDB, keyed by int.
/// </summary>
[Serializable]
public class pet_equip_evolutionDBPair
{
    public int Key;
    public pet_equip_evolutionDB Value;
}
