/*
 * Declares a void delegate that takes an object and floats minDelay and maxDelay.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate7(object p0, float minDelay, float maxDelay);
}
