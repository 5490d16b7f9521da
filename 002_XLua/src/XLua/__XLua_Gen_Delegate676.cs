/*
 * Declares a delegate that takes one object and returns a pet_embattleDB.
 */
namespace XLua
{
    public delegate pet_embattleDB __XLua_Gen_Delegate676(object p0);
}
