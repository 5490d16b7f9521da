/*
 * Declares a void delegate that takes an object, five integer ids and a long _useCe.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate678(object p0, int _slaveId, int _joinFormationId, long _useCe, int _id, int _PosId, int _formationId);
}
