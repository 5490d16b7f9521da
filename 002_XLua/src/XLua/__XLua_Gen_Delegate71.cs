/*
 * Declares a void delegate that takes an object, a go object and a Vector2 delta.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate71(object p0, object go, UnityEngine.Vector2 delta);
}
