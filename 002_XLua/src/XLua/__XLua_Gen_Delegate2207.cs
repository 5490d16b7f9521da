/*
 * Delegate signature taking one object and returning a list of ServerInfoProto.SC_BossInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<ServerInfoProto.SC_BossInfo> __XLua_Gen_Delegate2207(object p0);
}
