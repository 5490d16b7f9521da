/*
 * Declares a delegate that takes four objects and returns an IEnumerator, which Unity can run as a
 * coroutine.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate456(object p0, object button, object bg, object go);
}
