/*
 * Delegate signature taking six objects (str, num, spr, tex, lbl after the first), returning
 * nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate438(object p0, object str, object num, object spr, object tex, object lbl);
}
