/*
 * Declares a delegate that takes one object and returns an InterMsg.InterChar.
 */
namespace XLua
{
    public delegate InterMsg.InterChar __XLua_Gen_Delegate457(object p0);
}
