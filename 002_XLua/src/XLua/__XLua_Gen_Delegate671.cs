/*
 * Declares a delegate that takes one object and returns a ShenBingLianLingItemData.
 */
namespace XLua
{
    public delegate ShenBingLianLingItemData __XLua_Gen_Delegate671(object p0);
}
