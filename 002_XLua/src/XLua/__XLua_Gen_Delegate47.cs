/*
 * Declares a delegate with no parameters that returns a UIKeyNavigation.
 */
namespace XLua
{
    public delegate UIKeyNavigation __XLua_Gen_Delegate47();
}
