/*
 * Declares a delegate that takes one object and returns a GuildDomainWar.DomainPanelNode.
 */
namespace XLua
{
    public delegate GuildDomainWar.DomainPanelNode __XLua_Gen_Delegate603(object p0);
}
