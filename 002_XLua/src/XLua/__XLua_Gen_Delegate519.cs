/*
 * Declares a delegate that takes one object and returns a LogicLibrary.GongMingPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.GongMingPanelLogic __XLua_Gen_Delegate519(object p0);
}
