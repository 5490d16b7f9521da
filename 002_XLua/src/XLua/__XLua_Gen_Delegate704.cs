/*
 * Declares a void delegate that takes an object, a long _roleId and an integer _groupid.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate704(object p0, long _roleId, int _groupid);
}
