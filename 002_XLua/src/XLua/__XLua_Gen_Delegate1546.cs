/*
 * Delegate signature taking one object argument and returning a list of strings.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<string> __XLua_Gen_Delegate1546(object p0);
}
