/*
 * Declares a void delegate that takes an object, str and dic objects, and a float fade.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate629(object p0, object str, object dic, float fade);
}
