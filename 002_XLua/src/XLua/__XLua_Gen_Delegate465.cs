/*
 * Declares a delegate that takes one object and returns a DisItem.DisplayPanel.
 */
namespace XLua
{
    public delegate DisItem.DisplayPanel __XLua_Gen_Delegate465(object p0);
}
