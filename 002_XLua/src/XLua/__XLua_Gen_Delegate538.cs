/*
 * Declares a delegate that takes one object and returns a clfb.CopyInfo.
 */
namespace XLua
{
    public delegate clfb.CopyInfo __XLua_Gen_Delegate538(object p0);
}
