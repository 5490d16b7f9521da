/*
 * Declares a void delegate that takes an object and a UtilBookType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate571(object p0, UtilBookType type);
}
