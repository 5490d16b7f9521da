/*
 * Delegate signature taking an object, a long powerValue and a bool showState, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate397(object p0, long powerValue, bool showState);
}
