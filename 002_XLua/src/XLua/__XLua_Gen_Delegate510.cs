/*
 * Declares a delegate that takes one object and returns a GodPowerSubSystemDB.
 */
namespace XLua
{
    public delegate GodPowerSubSystemDB __XLua_Gen_Delegate510(object p0);
}
