/*
 * Declares a delegate that takes two objects and returns a long.
 */
namespace XLua
{
    public delegate long __XLua_Gen_Delegate518(object p0, object selectedAmuletDB);
}
