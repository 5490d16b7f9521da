/*
 * Declares a delegate that takes one object and returns a pet_formationDB.
 */
namespace XLua
{
    public delegate pet_formationDB __XLua_Gen_Delegate677(object p0);
}
