/*
 * Declares a delegate that takes one object and returns a GodPowerShopDB.
 */
namespace XLua
{
    public delegate GodPowerShopDB __XLua_Gen_Delegate513(object p0);
}
