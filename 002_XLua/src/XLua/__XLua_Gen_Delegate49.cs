/*
 * Declares a void delegate that takes an object and a UnityEngine.KeyCode.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate49(object p0, UnityEngine.KeyCode key);
}
