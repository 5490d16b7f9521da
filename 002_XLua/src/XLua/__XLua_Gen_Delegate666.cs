/*
 * Declares a delegate that takes an object, a strDB object, an integer m and a char, and returns a
 * string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate666(object p0, object strDB, int m, char sqlit);
}
