/*
 * Declares a delegate that takes one object and returns a LogicLibrary.SendRedPacketPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.SendRedPacketPanelLogic __XLua_Gen_Delegate661(object p0);
}
