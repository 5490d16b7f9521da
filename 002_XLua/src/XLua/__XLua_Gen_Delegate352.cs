/*
 * Delegate signature taking two objects and an int time, returning an IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate352(object p0, object label, int time);
}
