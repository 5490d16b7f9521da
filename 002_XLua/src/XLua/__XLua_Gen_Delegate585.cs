/*
 * Declares a delegate that takes one object and returns a funcsystem.S_C_SystemSkill.
 */
namespace XLua
{
    public delegate funcsystem.S_C_SystemSkill __XLua_Gen_Delegate585(object p0);
}
