/*
 * Declares a void delegate that takes an object, a name object and a long roleid.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate494(object p0, object name, long roleid);
}
