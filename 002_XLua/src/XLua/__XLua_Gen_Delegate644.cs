/*
 * Declares a delegate that takes one object and returns a RaiseDragonsOverviewDB.
 */
namespace XLua
{
    public delegate RaiseDragonsOverviewDB __XLua_Gen_Delegate644(object p0);
}
