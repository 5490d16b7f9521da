/*
 * Declares a void delegate that takes four objects followed by an integer named _findType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate462(object p0, object info, object fun, object str, int _findType);
}
