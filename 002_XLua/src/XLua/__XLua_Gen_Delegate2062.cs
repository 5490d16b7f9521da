/*
 * Delegate signature taking one object and returning a list of GodWeapon.GodWeaponInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GodWeapon.GodWeaponInfo> __XLua_Gen_Delegate2062(object p0);
}
