using System;

/// <summary>
/// Pair record for MountAdvancedCfgDB, keyed by int.
/// </summary>
[Serializable]
public class MountAdvancedCfgDBPair
{
    public int Key;
    public MountAdvancedCfgDB Value;
}
