/*
 * Declares a delegate that takes an object, desp, an integer task_id and two more objects, and
 * returns a string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate698(object p0, object desp, int task_id, object task_data, object defaul_desp);
}
