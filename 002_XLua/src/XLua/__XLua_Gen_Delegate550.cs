/*
 * Declares a delegate that takes one object and returns a lightWeaponCfgDB.
 */
namespace XLua
{
    public delegate lightWeaponCfgDB __XLua_Gen_Delegate550(object p0);
}
