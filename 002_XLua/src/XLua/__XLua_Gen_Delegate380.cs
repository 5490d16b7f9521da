/*
 * Delegate signature taking one object argument and returning a 64-bit long.
 */
namespace XLua
{
    public delegate long __XLua_Gen_Delegate380(object p0);
}
