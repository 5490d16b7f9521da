/*
 * Declares a delegate that takes one object and returns a BorderFightItemView.
 */
namespace XLua
{
    public delegate BorderFightItemView __XLua_Gen_Delegate693(object p0);
}
