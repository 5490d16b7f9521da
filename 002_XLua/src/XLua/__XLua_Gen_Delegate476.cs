/*
 * Declares a void delegate that takes two objects, an integer, a long _exp and another integer.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate476(object p0, object _name, int _jisha, long _exp, int _banggongNum);
}
