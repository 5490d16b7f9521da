/*
 * Delegate signature taking two objects and a bool showState, returning nothing; tipStr is typed
 * object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate40(object p0, object tipStr, bool showState);
}
