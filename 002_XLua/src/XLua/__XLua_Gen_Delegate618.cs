/*
 * Declares a void delegate that takes job, gender and six appearance ids as integers, plus a
 * needShowWing flag.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate618(object p0, int job, int gender, int clothID, int lWeaponID, int wingID, int hardenEffectId, int cloakId, bool needShowWing);
}
