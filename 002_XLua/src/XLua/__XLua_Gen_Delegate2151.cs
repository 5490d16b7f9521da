/*
 * Delegate signature taking one object and returning a list of GameActivity.RewardInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity.RewardInfo> __XLua_Gen_Delegate2151(object p0);
}
