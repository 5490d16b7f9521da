/*
 * Declares a delegate that takes one object and returns a LogicLibrary.ShopNewPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.ShopNewPanelLogic __XLua_Gen_Delegate682(object p0);
}
