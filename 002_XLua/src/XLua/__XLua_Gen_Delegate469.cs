/*
 * Declares a void delegate that takes three objects, an equip_pos integer, a lock flag and a lock
 * quality.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate469(object p0, object equip_info, object stone_info, int equip_pos, bool is_lock, int lock_quality);
}
