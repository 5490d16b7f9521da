/*
 * Declares a void delegate that takes an object and two bools, forward and onlyIfDifferent.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate50(object p0, bool forward, bool onlyIfDifferent);
}
