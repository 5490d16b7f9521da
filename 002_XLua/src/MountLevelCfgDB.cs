using System;

/// <summary>
/// Mount level: the exp it needs.
/// </summary>
[Serializable]
public class MountLevelCfgDB
{
    public int _exp;
}
