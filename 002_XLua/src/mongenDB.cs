using System;

/// <summary>
/// Monster spawn row, keyed by string; _time is the respawn interval in seconds.
/// </summary>
[Serializable]
public class mongenDB
{
    public int _mon_def_id; // mondefDB id of the spawned monster
    public int _time;
}
