/*
 * Declares a void delegate that takes a parent, a model id, a name, a level, a def object, a
 * position and three display flags.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate616(object p0, object Parent, int modelId, object mName, int lv, object def, int Pos, bool ShowModelBg, bool ShowDown, bool ShowTop);
}
