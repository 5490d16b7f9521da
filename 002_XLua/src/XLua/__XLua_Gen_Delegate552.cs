/*
 * Declares a delegate that takes an object and a long value, and returns a string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate552(object p0, long value);
}
