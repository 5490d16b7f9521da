/*
 * Declares a delegate that takes one object and returns a LogicLibrary.Ranking3DPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.Ranking3DPanelLogic __XLua_Gen_Delegate612(object p0);
}
