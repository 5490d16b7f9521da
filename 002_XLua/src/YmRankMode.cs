/// <summary>
/// The time span of a gift-score rank query: today, yesterday, or all time (history).
/// </summary>
public enum YmRankMode
{
    today,
    yesterday,
    history,
}
