/*
 * Declares a delegate that takes one object and returns a SkillBookDate.
 */
namespace XLua
{
    public delegate SkillBookDate __XLua_Gen_Delegate575(object p0);
}
