/*
 * Declares a delegate that takes an object, integers RefineKey and belong, and a bool, and returns
 * an IEnumerator.
 */
namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate674(object p0, int RefineKey, int belong, bool isUpRefineBool);
}
