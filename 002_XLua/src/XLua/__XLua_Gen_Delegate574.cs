/*
 * Declares a delegate that takes an object and an integer id, and returns a PlayerSystemDef.
 */
namespace XLua
{
    public delegate PlayerSystemDef __XLua_Gen_Delegate574(object p0, int id);
}
