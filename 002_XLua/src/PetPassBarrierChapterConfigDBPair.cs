using System;

/// <summary>
/// Pair record for PetPassBarrierChapterConfigDB, keyed by int.
/// </summary>
[Serializable]
public class PetPassBarrierChapterConfigDBPair
{
    public int Key;
    public PetPassBarrierChapterConfigDB Value;
}
