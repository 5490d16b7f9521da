/*
 * Declares a void delegate that takes a close function, a PubBgPrefabType, a show flag and a bool
 * isBgShieldClosed.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate636(object p0, object closeFunction, PubBgPrefabType bgType, bool show, bool isBgShieldClosed);
}
