/*
 * Declares a delegate that takes one object and returns a GuildDomainWarCfgDB.
 */
namespace XLua
{
    public delegate GuildDomainWarCfgDB __XLua_Gen_Delegate604(object p0);
}
