/*
 * Declares a delegate that takes one object and returns a LogicLibrary.HunHuanSystemLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.HunHuanSystemLogic __XLua_Gen_Delegate593(object p0);
}
