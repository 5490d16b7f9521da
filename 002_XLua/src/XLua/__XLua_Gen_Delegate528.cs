/*
 * Declares a delegate that takes one object and returns a Guild_levelDB.
 */
namespace XLua
{
    public delegate Guild_levelDB __XLua_Gen_Delegate528(object p0);
}
