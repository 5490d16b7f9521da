/*
 * Declares a delegate that takes one object and returns a ResourceRecover.ResourceInfo.
 */
namespace XLua
{
    public delegate ResourceRecover.ResourceInfo __XLua_Gen_Delegate721(object p0);
}
