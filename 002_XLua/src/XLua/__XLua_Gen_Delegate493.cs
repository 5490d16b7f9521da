/*
 * Declares a delegate that takes one object and returns a LogicLibrary.FriendChatItemLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.FriendChatItemLogic __XLua_Gen_Delegate493(object p0);
}
