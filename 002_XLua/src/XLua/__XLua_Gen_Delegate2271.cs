/*
 * Delegate signature taking one object and returning a list of BossTarget.BossTargetNode.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<BossTarget.BossTargetNode> __XLua_Gen_Delegate2271(object p0);
}
