/*
 * Declares a void delegate that takes an object, a long score, a loveName object and an integer
 * rank.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate615(object p0, long score, object loveName, int rank);
}
