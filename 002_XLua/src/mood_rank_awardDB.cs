using System;

/// <summary>
/// Rank band reward; a band whose min and max are equal shows as one rank.
/// </summary>
[Serializable]
public class mood_rank_awardDB
{
    public int _min_rank;
    public int _max_rank;
    public int _client_award_item; // reward shown for the band
}
