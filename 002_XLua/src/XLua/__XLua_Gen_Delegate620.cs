/*
 * Declares a delegate that takes one object and returns a fashion.FashionInfo.
 */
namespace XLua
{
    public delegate fashion.FashionInfo __XLua_Gen_Delegate620(object p0);
}
