/*
 * Declares a delegate that takes one object and returns a RaiseDragonsUpLevelDB.
 */
namespace XLua
{
    public delegate RaiseDragonsUpLevelDB __XLua_Gen_Delegate647(object p0);
}
