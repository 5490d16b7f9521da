/*
 * Delegate signature taking an object and ints playerLevel and openLevel, returning a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate415(object p0, int playerLevel, int openLevel);
}
