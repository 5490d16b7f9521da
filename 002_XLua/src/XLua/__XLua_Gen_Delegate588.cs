/*
 * Declares a delegate that takes has and need counts, an attr object, a font size and a color, and
 * returns a long.
 */
namespace XLua
{
    public delegate long __XLua_Gen_Delegate588(object p0, int has_num, int need_num, object attr, int font_size, object default_color);
}
