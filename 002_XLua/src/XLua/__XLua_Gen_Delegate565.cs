/*
 * Declares a delegate that takes an object and integers nowEx, target and maxValue, and returns an
 * IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate565(object p0, int nowEx, int target, int maxValue);
}
