/*
 * Declares a delegate that takes one object and returns a RaiseDragons.CultureInfo.
 */
namespace XLua
{
    public delegate RaiseDragons.CultureInfo __XLua_Gen_Delegate646(object p0);
}
