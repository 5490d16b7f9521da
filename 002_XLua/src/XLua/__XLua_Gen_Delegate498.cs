/*
 * Declares a delegate that takes one object and returns a GameActivity.NotifyPanelInfo.
 */
namespace XLua
{
    public delegate GameActivity.NotifyPanelInfo __XLua_Gen_Delegate498(object p0);
}
