/// <summary>
/// Holds a skill's name, avatar id, icon id and god-skill id, set together by the constructor.
/// </summary>
public struct GodSkillData
{
    public string nName;
    public int nAvatarId;
    public string nIconId;
    public int nGodSkillId;

    public GodSkillData(string skill_name, int avatar_id, string icon_id, int god_skill_id)
    {
        nName = skill_name;
        nAvatarId = avatar_id;
        nIconId = icon_id;
        nGodSkillId = god_skill_id;
    }
}
