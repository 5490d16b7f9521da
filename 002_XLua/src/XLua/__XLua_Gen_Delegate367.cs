/*
 * Delegate signature taking three objects and an int posId, returning nothing; effectName is typed
 * object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate367(object p0, object effectName, object effTran, int posId);
}
