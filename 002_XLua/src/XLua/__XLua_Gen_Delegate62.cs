/*
 * Declares a delegate that takes one object and returns a UIProgressBar.FillDirection.
 */
namespace XLua
{
    public delegate UIProgressBar.FillDirection __XLua_Gen_Delegate62(object p0);
}
