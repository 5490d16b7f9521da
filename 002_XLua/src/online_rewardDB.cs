using System;

/// <summary>
/// Online-time reward: seconds online and the items given.
/// </summary>
[Serializable]
public class online_rewardDB
{
    public int _id;
    public int _time; // seconds
    public string _reward; // separated by '|'
}
