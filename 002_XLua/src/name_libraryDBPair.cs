using System;

/// <summary>
/// Pair record for name_libraryDB, keyed by int.
/// </summary>
[Serializable]
public class name_libraryDBPair
{
    public int Key;
    public name_libraryDB Value;
}
