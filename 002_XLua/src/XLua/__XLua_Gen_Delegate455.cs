/*
 * Declares a delegate that takes an object, an integer job and a bool select, and returns a
 * string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate455(object p0, int job, bool select);
}
