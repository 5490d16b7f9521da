using System;

/// <summary>
/// Pair record for MountBloodlineCfgDB, keyed by int.
/// </summary>
[Serializable]
public class MountBloodlineCfgDBPair
{
    public int Key;
    public MountBloodlineCfgDB Value;
}
