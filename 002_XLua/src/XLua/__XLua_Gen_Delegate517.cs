/*
 * Declares a delegate that takes an object, an integer level and an integer curTypeTmp, and
 * returns a long.
 */
namespace XLua
{
    public delegate long __XLua_Gen_Delegate517(object p0, int level, int curTypeTmp);
}
