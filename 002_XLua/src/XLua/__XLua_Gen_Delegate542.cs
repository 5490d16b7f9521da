/*
 * Declares a delegate that takes two objects and an integer id, and returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate542(object p0, object it, int id);
}
