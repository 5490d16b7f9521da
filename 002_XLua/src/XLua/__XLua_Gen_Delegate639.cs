/*
 * Declares a delegate that takes a title, a parent and a close function, and returns a
 * PubBgPrefabParam.
 */
namespace XLua
{
    public delegate PubBgPrefabParam __XLua_Gen_Delegate639(object titleName, object parent, object closeFunction);
}
