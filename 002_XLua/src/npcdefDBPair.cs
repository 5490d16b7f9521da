using System;

/// <summary>
/// Pair record for npcdefDB, keyed by int.
/// </summary>
[Serializable]
public class npcdefDBPair
{
    public int Key;
    public npcdefDB Value;
}
