/*
 * Declares a void delegate that takes an object, an integer type, and float have, max and add
 * values.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate623(object p0, int type, float have, float max, float @add);
}
