/*
 * Declares a delegate that takes an object and a long roleID, and returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate490(object p0, long roleID);
}
