/*
 * Declares a delegate that takes a SelectEquipType, an object and four integer filters, and
 * returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate472(object p0, SelectEquipType select_type, object it, int quality, int phase, int phase_grade, int need_level);
}
