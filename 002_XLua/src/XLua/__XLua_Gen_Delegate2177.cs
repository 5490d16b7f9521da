/*
 * Delegate signature taking one object and returning a list of SendAndRecevieRecordNode.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<FlowerSystem.SendAndRecevieRecordNode> __XLua_Gen_Delegate2177(object p0);
}
