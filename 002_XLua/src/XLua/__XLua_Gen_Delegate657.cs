/*
 * Declares a void delegate that takes an object, float targetX and targetZ, and a uint
 * targetParam.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate657(object p0, float targetX, float targetZ, uint targetParam);
}
