using System;

/// <summary>
/// Pair record for MountPublicCfgDB, keyed by int.
/// </summary>
[Serializable]
public class MountPublicCfgDBPair
{
    public int Key;
    public MountPublicCfgDB Value;
}
