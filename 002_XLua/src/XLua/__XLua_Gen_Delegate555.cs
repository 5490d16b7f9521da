/*
 * Declares a delegate that takes one object and returns a MarrySystem.BookWeddingInfo.
 */
namespace XLua
{
    public delegate MarrySystem.BookWeddingInfo __XLua_Gen_Delegate555(object p0);
}
