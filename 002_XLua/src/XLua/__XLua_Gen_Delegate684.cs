/*
 * Declares a delegate that takes an object, a msg object and start and end indexes, and returns an
 * IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate684(object p0, object msg, int startIndex, int endIndex);
}
