using System;

/// <summary>
/// Pair record for MonthAndWeekCardDB, keyed by int.
/// </summary>
[Serializable]
public class MonthAndWeekCardDBPair
{
    public int Key;
    public MonthAndWeekCardDB Value;
}
