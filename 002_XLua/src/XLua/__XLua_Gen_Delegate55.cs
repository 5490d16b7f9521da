/*
 * Declares a delegate that takes one object and returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate55(object p0);
}
