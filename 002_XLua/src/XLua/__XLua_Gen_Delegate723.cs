/*
 * Declares a delegate that takes one object and returns a LogicLibrary.WingLianLingPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.WingLianLingPanelLogic __XLua_Gen_Delegate723(object p0);
}
