/*
 * Declares a delegate that takes an object, a strDB object, a bool isNumBool and an integer m, and
 * returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate668(object p0, object strDB, bool isNumBool, int m);
}
