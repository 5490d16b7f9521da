/*
 * Declares a delegate that takes two objects, the second named parent, and returns a
 * LogicLibrary.MiniTaskItemLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.MiniTaskItemLogic __XLua_Gen_Delegate701(object p0, object parent);
}
