/*
 * Declares a void delegate that takes two objects, an equip_pos integer, a lock flag and a lock
 * quality.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate468(object p0, object it, int equip_pos, bool is_lock, int lock_quality);
}
