using System;

/// <summary>
/// Pair record for MountWashingMarrowCfgDB, keyed by int.
/// </summary>
[Serializable]
public class MountWashingMarrowCfgDBPair
{
    public int Key;
    public MountWashingMarrowCfgDB Value;
}
