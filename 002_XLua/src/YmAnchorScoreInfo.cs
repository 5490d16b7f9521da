/// <summary>
/// Plain data holder pairing an action status with gift count and score totals.
/// </summary>
public class YmAnchorScoreInfo {
    public string ActionStatus;

    public long GiftCount;

    public long GiftScore;
}
