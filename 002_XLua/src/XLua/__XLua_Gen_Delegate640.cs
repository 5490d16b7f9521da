/*
 * Declares a delegate that takes a title, a parent, a close function, a PubBgPrefabType, width and
 * height, and returns a PubBgPrefabParam.
 */
namespace XLua
{
    public delegate PubBgPrefabParam __XLua_Gen_Delegate640(object titleName, object parent, object closeFunction, PubBgPrefabType bgType, int width, int height);
}
