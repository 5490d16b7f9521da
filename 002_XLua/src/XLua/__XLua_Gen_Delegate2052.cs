/*
 * Delegate signature taking one object and returning a list of DomainWarPointRankNode.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GuildDomainWar.DomainWarPointRankNode> __XLua_Gen_Delegate2052(object p0);
}
