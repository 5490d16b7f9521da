using System;

/// <summary>
/// Mount skill level: book item, cost and texts.
/// </summary>
[Serializable]
public class MountSkillCfgDB
{
    public string _skillName;
    public string _skillDesc;
    public string _skillIcon; // icon id, read as a number
    public int _level;
    public int _describe; // itemdefDB id shown for the skill
    public string _skillBook; // book item id first, separated by ';'
    public string _currency; // cost, separated by ';'
}
