using System;

/// <summary>
/// Pair record for mondefDB, keyed by int.
/// </summary>
[Serializable]
public class mondefDBPair
{
    public int Key;
    public mondefDB Value;
}
