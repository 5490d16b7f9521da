/*
 * Delegate signature taking two objects, the second named itemData, returning an IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate354(object p0, object itemData);
}
