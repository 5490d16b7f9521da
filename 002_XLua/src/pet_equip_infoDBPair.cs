using System;

/// <summary>
/// Pair record for pet_equip_infoDB, keyed by int.
/// </summary>
[Serializable]
public class pet_equip_infoDBPair
{
    public int Key;
    public pet_equip_infoDB Value;
}
