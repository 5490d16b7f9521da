/*
 * Delegate signature taking three objects, an int posId and a bool loadIs, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate401(object p0, object effectName, object effTran, int posId, bool loadIs);
}
