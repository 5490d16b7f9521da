/*
 * Declares a delegate that takes one object and returns a LogicLibrary.FriendPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.FriendPanelLogic __XLua_Gen_Delegate461(object p0);
}
