/*
 * Declares a delegate that takes one object and returns a UIPanel.
 */
namespace XLua
{
    public delegate UIPanel __XLua_Gen_Delegate66(object p0);
}
