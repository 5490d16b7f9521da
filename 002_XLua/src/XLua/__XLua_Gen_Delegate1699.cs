/*
 * Delegate signature taking an object and a double named value, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate1699(object p0, double value);
}
