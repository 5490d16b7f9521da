/*
 * Declares a void delegate that takes two objects and an EquipUpgradeItemShowType between them.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate474(object p0, object it, EquipUpgradeItemShowType show_type, object stone_equip_info);
}
