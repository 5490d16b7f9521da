/*
 * Delegate signature taking one object argument and returning a double.
 */
namespace XLua
{
    public delegate double __XLua_Gen_Delegate1324(object p0);
}
