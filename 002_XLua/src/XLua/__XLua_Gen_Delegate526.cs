/*
 * Declares a delegate that takes one object and returns an InterMsg.InterGuild.
 */
namespace XLua
{
    public delegate InterMsg.InterGuild __XLua_Gen_Delegate526(object p0);
}
