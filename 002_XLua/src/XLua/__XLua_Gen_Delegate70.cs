/*
 * Declares a void delegate that takes an object, floats x and y, and a bool updateScrollbars.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate70(object p0, float x, float y, bool updateScrollbars);
}
