/*
 * Declares a delegate that takes one object and returns a hiddenWeapon_baseDB.
 */
namespace XLua
{
    public delegate hiddenWeapon_baseDB __XLua_Gen_Delegate532(object p0);
}
