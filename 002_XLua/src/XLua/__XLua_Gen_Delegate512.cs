/*
 * Declares a delegate that takes an object and integers system_id, dress_pos and level, and
 * returns a GodPowerEquipStrengthenDB.
 */
namespace XLua
{
    public delegate GodPowerEquipStrengthenDB __XLua_Gen_Delegate512(object p0, int system_id, int dress_pos, int level);
}
