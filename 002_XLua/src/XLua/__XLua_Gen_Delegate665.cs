/*
 * Declares a delegate that takes three objects and an integer id, and returns a string array.
 */
namespace XLua
{
    public delegate string[] __XLua_Gen_Delegate665(object p0, object god, object qhstr, int id);
}
