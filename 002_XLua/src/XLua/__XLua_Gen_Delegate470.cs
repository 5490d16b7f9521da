/*
 * Declares a delegate that takes an object, an integer level and progress, and returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate470(object p0, int level, int progress);
}
