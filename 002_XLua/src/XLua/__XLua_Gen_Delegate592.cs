/*
 * Declares a delegate that takes one object and returns a LogicLibrary.HuDunSystemLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.HuDunSystemLogic __XLua_Gen_Delegate592(object p0);
}
