/*
 * Declares a delegate that takes five objects and returns an IEnumerator for coroutine use.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate460(object p0, object data, object type, object title, object content);
}
