using System;

/// <summary>
/// Pair record for npc_bjzg_funcDB, keyed by int.
/// </summary>
[Serializable]
public class npc_bjzg_funcDBPair
{
    public int Key;
    public npc_bjzg_funcDB Value;
}
