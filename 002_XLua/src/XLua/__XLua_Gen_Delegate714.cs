/*
 * Declares a delegate that takes two objects, the second named parent, and returns an
 * attributeItemData.
 */
namespace XLua
{
    public delegate attributeItemData __XLua_Gen_Delegate714(object p0, object parent);
}
