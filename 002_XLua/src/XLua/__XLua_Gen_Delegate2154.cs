/*
 * Delegate signature taking one object and returning a list of GameActivity.DonateItem.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity.DonateItem> __XLua_Gen_Delegate2154(object p0);
}
