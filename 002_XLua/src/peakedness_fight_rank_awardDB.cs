using System;

/// <summary>
/// Peak fight reward for one rank.
/// </summary>
[Serializable]
public class peakedness_fight_rank_awardDB
{
    public int _rank;
    public string _awards;
    public int _awards_front; // prerequisite reward pool
}
