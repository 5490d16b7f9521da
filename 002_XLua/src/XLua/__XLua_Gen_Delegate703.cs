/*
 * Declares a delegate that takes one object and returns an InterMsg.InterGroupMember.
 */
namespace XLua
{
    public delegate InterMsg.InterGroupMember __XLua_Gen_Delegate703(object p0);
}
