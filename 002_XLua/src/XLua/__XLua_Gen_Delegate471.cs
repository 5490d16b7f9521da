/*
 * Declares a void delegate that takes a SelectEquipType and several integer equipment filters,
 * plus an object and a self_pos.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate471(object p0, SelectEquipType select_type, int quality, int phase, int phase_grade, int need_level, object hasSelectPos, int self_pos);
}
