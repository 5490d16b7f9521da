using System;

/// <summary>
/// Pair record for pet_embattleDB, keyed by int.
/// </summary>
[Serializable]
public class pet_embattleDBPair
{
    public int Key;
    public pet_embattleDB Value;
}
