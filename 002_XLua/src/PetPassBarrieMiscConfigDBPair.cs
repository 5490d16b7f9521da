using System;

/// <summary>
/// Pair record for PetPassBarrieMiscConfigDB, keyed by int.
/// </summary>
[Serializable]
public class PetPassBarrieMiscConfigDBPair
{
    public int Key;
    public PetPassBarrieMiscConfigDB Value;
}
