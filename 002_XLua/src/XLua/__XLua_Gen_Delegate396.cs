/*
 * Delegate signature taking an object and a BqPanelType panelType, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate396(object p0, BqPanelType panelType);
}
