/*
 * Delegate signature taking two objects, the second named name, and returning a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate41(object p0, object name);
}
