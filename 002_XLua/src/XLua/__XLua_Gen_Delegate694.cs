/*
 * Declares a delegate that takes one object and returns a DailyTaskType.
 */
namespace XLua
{
    public delegate DailyTaskType __XLua_Gen_Delegate694(object p0);
}
