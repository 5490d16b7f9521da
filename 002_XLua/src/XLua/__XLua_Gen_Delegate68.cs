/*
 * Declares a delegate that takes an object and three bools: instant, horizontal and vertical, and
 * returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate68(object p0, bool instant, bool horizontal, bool vertical);
}
