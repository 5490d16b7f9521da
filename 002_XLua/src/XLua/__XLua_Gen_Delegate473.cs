/*
 * Declares a void delegate that takes an attribute type, a long value, an object and a long
 * attack_max.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate473(object p0, int attr_type, long attr_value, object type_desp, long attack_max);
}
