/*
 * Declares a void delegate that takes an object, integers RefineKey and belong, and two bool
 * flags.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate673(object p0, int RefineKey, int belong, bool isUpRefineBool, bool is_refine_item);
}
