using System;

/// <summary>
/// Pair record for mongenDB, keyed by string.
/// </summary>
[Serializable]
public class mongenDBPair
{
    public string Key;
    public mongenDB Value;
}
