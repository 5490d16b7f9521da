/*
 * Declares a delegate that takes one object and returns a pet_skillDB.
 */
namespace XLua
{
    public delegate pet_skillDB __XLua_Gen_Delegate679(object p0);
}
