/*
 * Declares a delegate that takes one object and returns a LogicLibrary.WinLookingForPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.WinLookingForPanelLogic __XLua_Gen_Delegate722(object p0);
}
