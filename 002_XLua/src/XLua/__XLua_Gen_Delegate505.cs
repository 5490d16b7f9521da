/*
 * Declares a delegate that takes one object and returns a LogicLibrary.FunctionPreviewPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.FunctionPreviewPanelLogic __XLua_Gen_Delegate505(object p0);
}
