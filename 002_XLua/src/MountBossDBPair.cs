using System;

/// <summary>
/// Pair record for MountBossDB, keyed by int.
/// </summary>
[Serializable]
public class MountBossDBPair
{
    public int Key;
    public MountBossDB Value;
}
