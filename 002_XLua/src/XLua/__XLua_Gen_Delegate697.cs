/*
 * Declares a delegate that takes an object and a DailyTaskType, and returns an InterMsg.InterTask.
 */
namespace XLua
{
    public delegate InterMsg.InterTask __XLua_Gen_Delegate697(object p0, DailyTaskType taskType);
}
