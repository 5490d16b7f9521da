using System;

/// <summary>
/// Pair record for npcgenDB, keyed by int.
/// </summary>
[Serializable]
public class npcgenDBPair
{
    public int Key;
    public npcgenDB Value;
}
