/*
 * Declares a void delegate that takes an object, content, integer type and status, and one more
 * object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate459(object p0, object content, int type, int status, object replyContentint);
}
