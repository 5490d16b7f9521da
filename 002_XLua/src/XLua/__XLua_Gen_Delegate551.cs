/*
 * Declares a delegate that takes one object and returns a LightWeaponSystem.lightWeaponInfo.
 */
namespace XLua
{
    public delegate LightWeaponSystem.lightWeaponInfo __XLua_Gen_Delegate551(object p0);
}
