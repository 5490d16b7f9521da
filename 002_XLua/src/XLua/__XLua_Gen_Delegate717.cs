/*
 * Declares a void delegate that takes an object, an integer type, a long value, and integers pos
 * and size.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate717(object p0, int type, long value, int pos, int size);
}
