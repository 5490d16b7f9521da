/*
 * Delegate signature taking one object and returning a list of GodBeast.AttrNode.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GodBeast.AttrNode> __XLua_Gen_Delegate2073(object p0);
}
