/*
 * Declares a void delegate that takes a type id, a label, a color flag, texture and effect
 * objects, and two integers.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate587(object p0, int typeid, object label, bool changelabelcolor, object texture, object effect, int basenum, int plugnum);
}
