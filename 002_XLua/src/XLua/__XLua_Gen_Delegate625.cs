/*
 * Declares a delegate that takes one object and returns a housePet_baseDB.
 */
namespace XLua
{
    public delegate housePet_baseDB __XLua_Gen_Delegate625(object p0);
}
