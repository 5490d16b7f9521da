/*
 * Declares a void delegate that takes an object, an integer _rank, an object _name and a long
 * _hurt.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate475(object p0, int _rank, object _name, long _hurt);
}
