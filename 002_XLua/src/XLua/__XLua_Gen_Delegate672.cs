/*
 * Declares a delegate that takes one object and returns a ShenBingLlingItemTipPanelData.
 */
namespace XLua
{
    public delegate ShenBingLlingItemTipPanelData __XLua_Gen_Delegate672(object p0);
}
