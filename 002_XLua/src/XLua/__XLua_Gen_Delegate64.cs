/*
 * Declares a void delegate that takes an object, a float val and a bool notify.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate64(object p0, float val, bool notify);
}
