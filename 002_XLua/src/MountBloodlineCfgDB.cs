using System;

/// <summary>
/// Mount bloodline level: exp to break through, quality and consumption; _next_id 0 is the last level.
/// </summary>
[Serializable]
public class MountBloodlineCfgDB
{
    public int _attrType;
    public string _name;
    public int _quality;
    public int _exp;
    public int _next_id;
    public string _upConsume; // items consumed per level, separated by '|'
    public string _breakCosume; // items consumed to break through, separated by ';'
    public string _setMainConsume; // items consumed to set it as the main bloodline
}
