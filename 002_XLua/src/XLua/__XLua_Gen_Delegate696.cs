/*
 * Declares a void delegate that takes a task name, a need_lv integer, a DailyTaskType, a
 * default_id and an inter_task object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate696(object p0, object task_name, int need_lv, DailyTaskType task_type, int default_id, object inter_task);
}
