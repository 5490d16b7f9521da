/*
 * Declares a delegate that takes one object and returns a FusionSystemDB.
 */
namespace XLua
{
    public delegate FusionSystemDB __XLua_Gen_Delegate560(object p0);
}
