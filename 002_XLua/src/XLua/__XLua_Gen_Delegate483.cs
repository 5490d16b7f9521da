/*
 * Declares a void delegate that takes two objects, an integer id, an active-state flag and a
 * fashionData object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate483(object p0, object uIScrollView, int id, bool activeState, object fashionData);
}
