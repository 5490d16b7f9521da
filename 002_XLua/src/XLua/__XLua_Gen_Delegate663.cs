/*
 * Declares a void delegate that takes an object, a bool isBool, and integers level and maxLevel.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate663(object p0, bool isBool, int level, int maxLevel);
}
