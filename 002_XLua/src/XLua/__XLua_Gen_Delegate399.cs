/*
 * Delegate signature taking one object argument and returning a LogicLibrary.BaoQiPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.BaoQiPanelLogic __XLua_Gen_Delegate399(object p0);
}
