/*
 * Declares a void delegate that takes an object and a PubBgPrefabType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate637(object p0, PubBgPrefabType bgType);
}
