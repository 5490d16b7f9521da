/*
 * Delegate signature taking one object argument and returning a GameActivity.UseInfo.
 */
namespace XLua
{
    public delegate GameActivity.UseInfo __XLua_Gen_Delegate2148(object p0);
}
