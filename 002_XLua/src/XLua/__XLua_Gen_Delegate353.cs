/*
 * Delegate signature taking three objects, the last two named left and right, returning int.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate353(object p0, object left, object right);
}
