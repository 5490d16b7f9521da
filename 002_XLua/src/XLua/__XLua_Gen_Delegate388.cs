/*
 * Delegate signature taking an object and three ints (id, state, time), returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate388(object p0, int id, int state, int time);
}
