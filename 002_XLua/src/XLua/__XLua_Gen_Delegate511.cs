/*
 * Declares a void delegate that takes two objects, a bool open and a str_dic object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate511(object p0, object db, bool open, object str_dic);
}
