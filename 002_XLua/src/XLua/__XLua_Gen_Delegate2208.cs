/*
 * Delegate signature taking one object and returning a list of ServerInfoProto.LeftBossInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<ServerInfoProto.LeftBossInfo> __XLua_Gen_Delegate2208(object p0);
}
