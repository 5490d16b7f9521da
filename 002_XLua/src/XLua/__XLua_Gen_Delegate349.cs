/*
 * Delegate signature taking one object argument and returning an unsigned 32-bit int.
 */
namespace XLua
{
    public delegate uint __XLua_Gen_Delegate349(object p0);
}
