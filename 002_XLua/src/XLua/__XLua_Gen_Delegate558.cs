/*
 * Declares a void delegate that takes an object, an integer rank, a playerName object, an integer
 * score and an index.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate558(object p0, int rank, object playerName, int score, int index);
}
