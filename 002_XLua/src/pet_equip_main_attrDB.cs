using System;

/// <summary>
/// Companion equipment main attribute row. No code here reads a column of this table, so no field is
/// declared; rows still load through JsonDB.Init and are found by key.
/// </summary>
[Serializable]
public class pet_equip_main_attrDB
{
}
