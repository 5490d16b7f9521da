/*
 * Declares a void delegate that takes an object, an integer configId, a titleStr object and a bool
 * isTitle.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate544(object p0, int configId, object titleStr, bool isTitle);
}
