/*
 * Declares a void delegate that takes a parent object, an item id, a float scale, a showBg flag
 * and a fun object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate577(object p0, object parent, int itemId, float scale, bool showBg, object fun);
}
