using System;

/// <summary>
/// Pair record for optional_skillDB, keyed by int.
/// </summary>
[Serializable]
public class optional_skillDBPair
{
    public int Key;
    public optional_skillDB Value;
}
