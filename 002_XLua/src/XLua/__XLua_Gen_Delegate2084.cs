/*
 * Delegate signature taking one object and returning a list of GameActivity2.ActRankList.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity2.ActRankList> __XLua_Gen_Delegate2084(object p0);
}
