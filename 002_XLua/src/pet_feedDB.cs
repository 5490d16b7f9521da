using System;

/// <summary>
/// Companion star level: exp needed and feed items; _next_star 0 is the top star.
/// </summary>
[Serializable]
public class pet_feedDB
{
    public int _exp;
    public int _next_star;
    public string _condition; // feed items, read by Global.SplitItemConfig
}
