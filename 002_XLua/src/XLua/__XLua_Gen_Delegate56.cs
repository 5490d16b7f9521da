/*
 * Declares a void delegate that takes three objects: a leading object, text and data.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate56(object p0, object text, object data);
}
