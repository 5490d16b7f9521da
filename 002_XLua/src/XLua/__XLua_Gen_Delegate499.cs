/*
 * Declares a delegate that takes three objects and returns an IEnumerator for coroutine use.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate499(object p0, object FindBackList, object nowJsonList);
}
