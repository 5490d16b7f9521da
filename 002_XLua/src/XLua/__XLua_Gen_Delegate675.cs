/*
 * Declares a delegate that takes one object and returns a Slave.FormationData.
 */
namespace XLua
{
    public delegate Slave.FormationData __XLua_Gen_Delegate675(object p0);
}
