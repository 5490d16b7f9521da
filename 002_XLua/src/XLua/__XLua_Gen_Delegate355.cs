/*
 * Delegate signature taking an object, an int rank and an object roleInfo, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate355(object p0, int rank, object roleInfo);
}
