/*
 * Delegate signature taking an object, mon_id, mon_name, an int level, pos and fresh, returning
 * nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate417(object p0, object mon_id, object mon_name, int level, object pos, object fresh);
}
