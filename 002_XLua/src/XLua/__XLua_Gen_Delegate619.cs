/*
 * Declares a void delegate that takes a name object, two integers, a scroll object and an integer
 * index.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate619(object p0, object _name, int _num, int _countr, object uIScroll, int index);
}
