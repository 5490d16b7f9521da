/*
 * Declares a delegate that takes one object and returns a QuickHPMoreItem.
 */
namespace XLua
{
    public delegate QuickHPMoreItem __XLua_Gen_Delegate656(object p0);
}
