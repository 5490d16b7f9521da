/*
 * Declares a delegate that takes one object and returns a GameActivity.NotifyActivityInfo.
 */
namespace XLua
{
    public delegate GameActivity.NotifyActivityInfo __XLua_Gen_Delegate497(object p0);
}
