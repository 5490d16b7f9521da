/*
 * Delegate signature taking one object and returning a list of ServerInfoProto.SC_PanelBossInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<ServerInfoProto.SC_PanelBossInfo> __XLua_Gen_Delegate2206(object p0);
}
