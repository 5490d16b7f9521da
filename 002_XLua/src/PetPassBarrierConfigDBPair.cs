using System;

/// <summary>
/// Pair record for PetPassBarrierConfigDB, keyed by int.
/// </summary>
[Serializable]
public class PetPassBarrierConfigDBPair
{
    public int Key;
    public PetPassBarrierConfigDB Value;
}
