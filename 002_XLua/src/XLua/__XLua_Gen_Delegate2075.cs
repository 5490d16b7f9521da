/*
 * Delegate signature taking one object argument and returning a CommonSpace.ItemNode.
 */
namespace XLua
{
    public delegate CommonSpace.ItemNode __XLua_Gen_Delegate2075(object p0);
}
