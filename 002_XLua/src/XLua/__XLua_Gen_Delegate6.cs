/*
 * Declares a delegate that takes an object and float minDelay and maxDelay, and returns an
 * IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate6(object p0, float minDelay, float maxDelay);
}
