/*
 * Declares a delegate that takes one object and returns a HiddenWeapon.HiddenWeaponInfo.
 */
namespace XLua
{
    public delegate HiddenWeapon.HiddenWeaponInfo __XLua_Gen_Delegate533(object p0);
}
