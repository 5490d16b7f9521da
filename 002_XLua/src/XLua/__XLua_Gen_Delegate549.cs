/*
 * Declares a void delegate that takes an object, an integer type and three long values.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate549(object p0, int type, long value, long @add, long upAdd);
}
