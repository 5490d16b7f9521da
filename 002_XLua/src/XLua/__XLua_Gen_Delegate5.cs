/*
 * Declares a void delegate that takes two objects.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate5(object p0, object obj);
}
