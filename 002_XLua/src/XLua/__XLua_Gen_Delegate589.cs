/*
 * Declares a void delegate that takes an object, an it object, a UtilPubItemUIType and a bool
 * can_select.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate589(object p0, object it, UtilPubItemUIType ui_type, bool can_select);
}
