/*
 * Declares a delegate that takes an object and an integer type, and returns a long.
 */
namespace XLua
{
    public delegate long __XLua_Gen_Delegate463(object p0, int type);
}
