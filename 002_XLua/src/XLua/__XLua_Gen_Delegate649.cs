/*
 * Declares a void delegate that takes two objects and three bools: show_lock, fresh_data and
 * isClick.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate649(object p0, object data, bool show_lock, bool fresh_data, bool isClick);
}
