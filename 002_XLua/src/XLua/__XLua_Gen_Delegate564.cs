/*
 * Declares a delegate that takes an object and integers id and lv, and returns a Beauty_UpGradeDB.
 */
namespace XLua
{
    public delegate Beauty_UpGradeDB __XLua_Gen_Delegate564(object p0, int id, int lv);
}
