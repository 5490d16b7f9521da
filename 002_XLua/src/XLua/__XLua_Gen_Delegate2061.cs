/*
 * Delegate signature taking one object and returning a list of GodWeapon.RefineInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GodWeapon.RefineInfo> __XLua_Gen_Delegate2061(object p0);
}
