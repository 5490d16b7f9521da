using System;

/// <summary>
/// Companion arena daily rank reward row. No code here reads a column of this table, so no field is
/// declared; rows still load through JsonDB.Init and are found by key.
/// </summary>
[Serializable]
public class PetArenaDailyRankAwardsDB
{
}
