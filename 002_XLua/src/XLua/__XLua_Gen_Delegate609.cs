/*
 * Declares a delegate that takes one object and returns a worldmapDB.
 */
namespace XLua
{
    public delegate worldmapDB __XLua_Gen_Delegate609(object p0);
}
