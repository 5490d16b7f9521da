/*
 * Delegate signature taking one object and returning a list of GodWeapon.UnockItem.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GodWeapon.UnockItem> __XLua_Gen_Delegate2063(object p0);
}
