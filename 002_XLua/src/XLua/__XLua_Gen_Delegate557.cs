/*
 * Declares a void delegate that takes a rank, a player name, kill, death and score counts, and a
 * bool isMyRank.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate557(object p0, int rank, object playerName, int kill, int death, int score, bool isMyRank);
}
