/*
 * Declares a delegate that takes one object and returns a LogicLibrary.FlowerMember.
 */
namespace XLua
{
    public delegate LogicLibrary.FlowerMember __XLua_Gen_Delegate489(object p0);
}
