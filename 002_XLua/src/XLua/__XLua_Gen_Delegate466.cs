/*
 * Declares a void delegate that takes an object, an integer key, a long value and a long
 * next_attr.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate466(object p0, int key, long value, long next_attr);
}
