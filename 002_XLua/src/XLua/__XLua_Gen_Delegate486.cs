/*
 * Declares a void delegate that takes an object, an integer key, a long value, a nextId, a long
 * and a state.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate486(object p0, int key, long value, int nextId, long addAttr, int state);
}
