using System;

/// <summary>
/// Pair record for MountLevelCfgDB, keyed by int.
/// </summary>
[Serializable]
public class MountLevelCfgDBPair
{
    public int Key;
    public MountLevelCfgDB Value;
}
