/*
 * Declares a void delegate that takes two objects, a bool isActive and an integer num.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate508(object p0, object dB, bool isActive, int num);
}
