/*
 * Declares a delegate that takes an object, a float time and an integer level, and returns an
 * IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate583(object p0, float time, int level);
}
