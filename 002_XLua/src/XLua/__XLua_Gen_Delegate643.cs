/*
 * Declares a void delegate that takes an object, integers pos_id, level and max_lv, and a bool
 * _show.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate643(object p0, int pos_id, int level, int max_lv, bool _show);
}
