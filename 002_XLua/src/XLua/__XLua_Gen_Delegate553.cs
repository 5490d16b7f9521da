/*
 * Declares a delegate that takes two objects, the second named button, and returns a
 * task_directDB.
 */
namespace XLua
{
    public delegate task_directDB __XLua_Gen_Delegate553(object p0, object button);
}
