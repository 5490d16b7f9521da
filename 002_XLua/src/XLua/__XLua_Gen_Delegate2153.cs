/*
 * Delegate signature taking one object argument and returning a GameActivity.ScoreInfo.
 */
namespace XLua
{
    public delegate GameActivity.ScoreInfo __XLua_Gen_Delegate2153(object p0);
}
