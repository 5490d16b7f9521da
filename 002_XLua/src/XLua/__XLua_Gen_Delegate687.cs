/*
 * Declares a delegate that takes an object and integers skillId and index, and returns a
 * SkillPanelItem3DData.
 */
namespace XLua
{
    public delegate SkillPanelItem3DData __XLua_Gen_Delegate687(object p0, int skillId, int index);
}
