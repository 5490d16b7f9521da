/*
 * Delegate signature taking one object and returning a list of Bosswindow.BossCopyInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<Bosswindow.BossCopyInfo> __XLua_Gen_Delegate2270(object p0);
}
