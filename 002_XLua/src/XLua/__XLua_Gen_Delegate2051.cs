/*
 * Delegate signature taking one object and returning a list of DomainWarBeginPopWindowNode.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GuildDomainWar.DomainWarBeginPopWindowNode> __XLua_Gen_Delegate2051(object p0);
}
