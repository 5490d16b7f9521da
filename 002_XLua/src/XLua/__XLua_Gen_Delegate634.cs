/*
 * Declares a void delegate that takes an object, an integer width and height, and a
 * PubBgPrefabType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate634(object p0, int width, int height, PubBgPrefabType bgType);
}
