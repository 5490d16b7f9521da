/*
 * Declares a void delegate that takes an object, a titleName object, a PubBgPrefabType and a bool
 * show.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate635(object p0, object titleName, PubBgPrefabType bgType, bool show);
}
