/*
 * Delegate signature taking an object and an int time, returning an IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate370(object p0, int time);
}
