/*
 * Declares a delegate that takes one object and returns an InterMsg.InterTask.
 */
namespace XLua
{
    public delegate InterMsg.InterTask __XLua_Gen_Delegate695(object p0);
}
