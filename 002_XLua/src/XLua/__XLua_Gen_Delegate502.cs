/*
 * Declares a void delegate that takes an object, integer id and state, an action object and an
 * integer panel.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate502(object p0, int id, int state, object action, int panel);
}
