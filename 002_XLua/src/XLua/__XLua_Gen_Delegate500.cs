/*
 * Declares a delegate that takes one object and returns a GameActivity.NotifyActivitybt.
 */
namespace XLua
{
    public delegate GameActivity.NotifyActivitybt __XLua_Gen_Delegate500(object p0);
}
