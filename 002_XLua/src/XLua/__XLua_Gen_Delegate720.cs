/*
 * Declares a delegate that takes one object and returns a resource_recoverDB.
 */
namespace XLua
{
    public delegate resource_recoverDB __XLua_Gen_Delegate720(object p0);
}
