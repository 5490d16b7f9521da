using System;

/// <summary>
/// Shared mount settings (row 1).
/// </summary>
[Serializable]
public class MountPublicCfgDB
{
    public int _levelLimit; // levels a mount may exceed the character level
    public string _expItemAddExp; // exp items and the exp each gives, separated by '|'
    public string _renameConsume; // rename cost, separated by ';'
    public string _comprehendComsume; // skill comprehension cost
    public string _conversionRateStarRule; // conversion rate per star, separated by '|'
}
