/*
 * Delegate signature taking an object and a long named value, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate377(object p0, long value);
}
