/*
 * Declares a delegate that takes one object and returns a LogicLibrary.TargetPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.TargetPanelLogic __XLua_Gen_Delegate692(object p0);
}
