/*
 * Declares a void delegate that takes four objects, a bool isRight and a jobStr object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate559(object p0, object iconName, object iconBgName, object playerName, bool isRight, object jobStr);
}
