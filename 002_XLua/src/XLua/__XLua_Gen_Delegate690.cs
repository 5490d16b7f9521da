/*
 * Declares a delegate that takes an object and an integer skillID, and returns an
 * InterMsg.InterSkill.
 */
namespace XLua
{
    public delegate InterMsg.InterSkill __XLua_Gen_Delegate690(object p0, int skillID);
}
