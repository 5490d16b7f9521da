/*
 * Declares a delegate that takes one object and returns a LightWeaponSystem.inspriptionInfo.
 */
namespace XLua
{
    public delegate LightWeaponSystem.inspriptionInfo __XLua_Gen_Delegate547(object p0);
}
