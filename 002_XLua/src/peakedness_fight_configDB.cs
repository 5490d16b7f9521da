using System;

/// <summary>
/// Peak fight settings (row 1).
/// </summary>
[Serializable]
public class peakedness_fight_configDB
{
    public int _awards_front; // prerequisite reward pool
    public string _first_win_awards; // separated by '*'
    public int _get_prestige_limit;
}
