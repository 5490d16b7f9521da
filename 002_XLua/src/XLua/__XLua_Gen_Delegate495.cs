/*
 * Declares a delegate that takes an object and a long roleId, and returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate495(object p0, long roleId);
}
