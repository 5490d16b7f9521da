using System;

/// <summary>
/// Pair record for pet_equip_hole_act_cfgDB, keyed by int.
/// </summary>
[Serializable]
public class pet_equip_hole_act_cfgDBPair
{
    public int Key;
    public pet_equip_hole_act_cfgDB Value;
}
