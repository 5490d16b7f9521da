/*
 * Declares a delegate that takes one object and returns a LogicLibrary.PlaceHangUpPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.PlaceHangUpPanelLogic __XLua_Gen_Delegate630(object p0);
}
