/*
 * Delegate signature taking one object argument and returning a GameActivity.NotifyRewardInfo.
 */
namespace XLua
{
    public delegate GameActivity.NotifyRewardInfo __XLua_Gen_Delegate1501(object p0);
}
