/// <summary>
/// Per-anchor gift totals, scanned by YmRankInfo to find the top scorer.
/// </summary>
public class YmFavoriteAnchorInfo {
    public string AnchorID;
    public long GiftScore;
    public long GiftCount;
}
