/*
 * Declares a delegate that takes an object and an integer id, and returns a fashionsystemDB.
 */
namespace XLua
{
    public delegate fashionsystemDB __XLua_Gen_Delegate477(object p0, int id);
}
