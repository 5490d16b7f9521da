/*
 * Delegate signature taking one object and returning a list of GameActivity2.ActRankAward.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity2.ActRankAward> __XLua_Gen_Delegate2083(object p0);
}
