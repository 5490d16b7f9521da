/*
 * Delegate signature taking two objects, the second named name, and returning an AfMenuItem.
 */
namespace XLua
{
    public delegate AfMenuItem __XLua_Gen_Delegate1453(object p0, object name);
}
