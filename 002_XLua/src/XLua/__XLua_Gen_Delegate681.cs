/*
 * Declares a void delegate that takes an object, three shop identifiers, and integers havetime and
 * sumTime.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate681(object p0, int shopId, int shopItemId, int shopItemKey, int havetime, int sumTime);
}
