/*
 * Declares a delegate that takes one object and returns an object.
 */
namespace XLua
{
    public delegate object __XLua_Gen_Delegate54(object p0);
}
