/*
 * Declares a void delegate that takes a parent, an isMain flag, an object, a position and three
 * display flags.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate641(object p0, object Parent, bool isMain, object ig, int Pos, bool ShowModelBg, bool ShowDown, bool ShowTop);
}
