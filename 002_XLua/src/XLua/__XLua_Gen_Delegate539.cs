/*
 * Declares a void delegate that takes an object, an integer key, three long values and an integer
 * job.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate539(object p0, int key, long value, long @add, long str_add, int job);
}
