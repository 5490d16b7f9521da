using System;

/// <summary>
/// Pair record for PetPassBarrierTeamRuleDB, keyed by int.
/// </summary>
[Serializable]
public class PetPassBarrierTeamRuleDBPair
{
    public int Key;
    public PetPassBarrierTeamRuleDB Value;
}
