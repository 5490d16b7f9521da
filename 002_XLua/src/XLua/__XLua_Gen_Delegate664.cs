/*
 * Declares a delegate that takes one object and returns a GodWeapon.GodWeaponInfo.
 */
namespace XLua
{
    public delegate GodWeapon.GodWeaponInfo __XLua_Gen_Delegate664(object p0);
}
