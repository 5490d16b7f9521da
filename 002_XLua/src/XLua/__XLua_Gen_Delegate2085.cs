/*
 * Delegate signature taking one object argument and returning a GameActivity2.FirstPlayerImage.
 */
namespace XLua
{
    public delegate GameActivity2.FirstPlayerImage __XLua_Gen_Delegate2085(object p0);
}
