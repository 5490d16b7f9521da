/*
 * Declares a delegate that takes one object and returns an integer array.
 */
namespace XLua
{
    public delegate int[] __XLua_Gen_Delegate655(object p0);
}
