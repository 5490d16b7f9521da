/*
 * Delegate signature taking an object and an int type, returning a string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate320(object p0, int type);
}
