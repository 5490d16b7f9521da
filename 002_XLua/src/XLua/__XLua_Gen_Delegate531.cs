/*
 * Declares a delegate that takes an object, an integer lv and a str object, and returns a string
 * array.
 */
namespace XLua
{
    public delegate string[] __XLua_Gen_Delegate531(object p0, int lv, object str);
}
