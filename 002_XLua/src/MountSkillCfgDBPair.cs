using System;

/// <summary>
/// Pair record for MountSkillCfgDB, keyed by int.
/// </summary>
[Serializable]
public class MountSkillCfgDBPair
{
    public int Key;
    public MountSkillCfgDB Value;
}
