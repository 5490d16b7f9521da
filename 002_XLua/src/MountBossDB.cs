using System;

/// <summary>
/// Mount boss map and the fatigue item used there.
/// </summary>
[Serializable]
public class MountBossDB
{
    public string _map_id;
    public int _fatigue_itemid;
}
