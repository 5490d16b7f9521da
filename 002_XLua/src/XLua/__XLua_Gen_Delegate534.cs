/*
 * Declares a delegate that takes two objects, the second named id, and returns an
 * InterMsg.InterGhost.
 */
namespace XLua
{
    public delegate InterMsg.InterGhost __XLua_Gen_Delegate534(object p0, object id);
}
