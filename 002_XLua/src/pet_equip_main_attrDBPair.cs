using System;

/// <summary>
/// Pair record for pet_equip_main_attrDB, keyed by int.
/// </summary>
[Serializable]
public class pet_equip_main_attrDBPair
{
    public int Key;
    public pet_equip_main_attrDB Value;
}
