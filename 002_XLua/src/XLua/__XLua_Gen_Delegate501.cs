/*
 * Declares a void delegate that takes an object, a label object and integer r, g, b values.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate501(object p0, object label, int r, int g, int b);
}
