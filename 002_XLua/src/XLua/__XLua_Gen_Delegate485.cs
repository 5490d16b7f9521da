/*
 * Declares a void delegate that takes an object, an integer key, a long value and a bool.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate485(object p0, int key, long value, bool convRateIs);
}
