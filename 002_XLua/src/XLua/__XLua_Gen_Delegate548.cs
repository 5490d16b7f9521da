/*
 * Declares a void delegate that takes an object, an integer type, three long values and a bool
 * isSpace.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate548(object p0, int type, long value, long @add, long upAdd, bool isSpace);
}
