/*
 * Declares a void delegate that takes an object, a shield name, a show flag and a PubBgPrefabType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate638(object p0, object bgShieldName, bool show, PubBgPrefabType type);
}
