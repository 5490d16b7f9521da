/*
 * Declares a delegate that takes one object and returns a RaiseDragonsUpGradeDB.
 */
namespace XLua
{
    public delegate RaiseDragonsUpGradeDB __XLua_Gen_Delegate645(object p0);
}
