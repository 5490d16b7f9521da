/*
 * Declares a void delegate that takes a parent object, item and skill icon ids, a name, a
 * description and a skill level.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate576(object p0, object parent, int itemId, int skillIconId, object skillName, object desc, int skillLv);
}
