/*
 * Declares a delegate that takes one object and returns a flower_systemDB.
 */
namespace XLua
{
    public delegate flower_systemDB __XLua_Gen_Delegate491(object p0);
}
