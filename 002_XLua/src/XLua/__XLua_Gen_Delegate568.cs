/*
 * Declares a delegate that takes one object and returns a GameActivity2.S_C_GuildPrivilegeActList.
 */
namespace XLua
{
    public delegate GameActivity2.S_C_GuildPrivilegeActList __XLua_Gen_Delegate568(object p0);
}
