/*
 * Declares a delegate with no parameters that returns a UIKeyBinding.Modifier value.
 */
namespace XLua
{
    public delegate UIKeyBinding.Modifier __XLua_Gen_Delegate46();
}
