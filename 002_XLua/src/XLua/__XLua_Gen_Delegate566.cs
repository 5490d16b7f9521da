/*
 * Declares a void delegate that takes skill id, level, value, type, count, name and description
 * arguments.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate566(object p0, int _skillId, int _lv, object _value, int _skillType, int _skillCount, object _skillName, object _skillDesc);
}
