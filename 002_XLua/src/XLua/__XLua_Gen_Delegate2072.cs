/*
 * Delegate signature taking one object and returning a list of GodBeast.SingleRedPoint.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GodBeast.SingleRedPoint> __XLua_Gen_Delegate2072(object p0);
}
