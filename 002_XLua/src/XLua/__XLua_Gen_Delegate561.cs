/*
 * Declares a delegate that takes an object and an integer id, and returns a BeautyDB.
 */
namespace XLua
{
    public delegate BeautyDB __XLua_Gen_Delegate561(object p0, int id);
}
