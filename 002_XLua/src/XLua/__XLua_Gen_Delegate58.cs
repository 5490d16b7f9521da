/*
 * Declares a void delegate that takes an object, a widget object, a bool placeAbove and a float
 * bottom.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate58(object p0, object widget, bool placeAbove, float bottom);
}
