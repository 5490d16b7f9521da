/*
 * Delegate signature taking an object and an unsigned int named value, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate434(object p0, uint value);
}
