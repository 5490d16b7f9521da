/*
 * Declares a delegate that takes one object and returns a LogicLibrary.FuHuoLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.FuHuoLogic __XLua_Gen_Delegate652(object p0);
}
