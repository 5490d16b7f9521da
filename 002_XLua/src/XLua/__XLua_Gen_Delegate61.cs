/*
 * Declares a delegate that takes one object and returns a UIWidget.
 */
namespace XLua
{
    public delegate UIWidget __XLua_Gen_Delegate61(object p0);
}
