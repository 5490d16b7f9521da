/*
 * Declares a delegate that takes one object and returns a Mount.BloodlineNode.
 */
namespace XLua
{
    public delegate Mount.BloodlineNode __XLua_Gen_Delegate580(object p0);
}
