/*
 * Declares a delegate with no parameters that returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate53();
}
