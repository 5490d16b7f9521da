/*
 * Declares a void delegate that alternates objects and integers across its four arguments after a
 * leading object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate686(object p0, object _ryb, int _rjnd, object _yb, int _xhd);
}
