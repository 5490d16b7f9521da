/*
 * Declares a delegate that takes one object and returns a XiDianContent.
 */
namespace XLua
{
    public delegate XiDianContent __XLua_Gen_Delegate689(object p0);
}
