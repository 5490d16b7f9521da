/*
 * Declares a delegate with no parameters and no return value.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate57();
}
