/*
 * Declares a delegate that takes one object and returns a Mount.WashingMarrowNode.
 */
namespace XLua
{
    public delegate Mount.WashingMarrowNode __XLua_Gen_Delegate579(object p0);
}
