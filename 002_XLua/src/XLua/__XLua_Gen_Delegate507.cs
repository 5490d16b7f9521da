/*
 * Declares a delegate that takes one object and returns a GodBeast.PosInfo.
 */
namespace XLua
{
    public delegate GodBeast.PosInfo __XLua_Gen_Delegate507(object p0);
}
