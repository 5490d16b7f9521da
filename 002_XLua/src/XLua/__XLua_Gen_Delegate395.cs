/*
 * Delegate signature taking one object argument and returning a BqPanelType.
 */
namespace XLua
{
    public delegate BqPanelType __XLua_Gen_Delegate395(object p0);
}
