/*
 * Declares a void delegate that takes an object, integers _id, _num and _state, and a mid object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate654(object p0, int _id, int _num, int _state, object mid);
}
