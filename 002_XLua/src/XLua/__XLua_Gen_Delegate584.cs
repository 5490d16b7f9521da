/*
 * Declares a void delegate that takes an object, an integer systemID, two objects and two bool
 * flags.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate584(object p0, int systemID, object systemSkill, object callback, bool isShowPhase, bool isUpLevel);
}
