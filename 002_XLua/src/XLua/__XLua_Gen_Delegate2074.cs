/*
 * Delegate signature taking one object and returning a list of GodBeast.PosInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GodBeast.PosInfo> __XLua_Gen_Delegate2074(object p0);
}
