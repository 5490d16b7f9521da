/*
 * Declares a delegate that takes an object and integers avata and type, and returns an
 * IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate669(object p0, int avata, int type);
}
