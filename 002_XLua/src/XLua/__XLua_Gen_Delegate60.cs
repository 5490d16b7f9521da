/*
 * Declares a delegate that takes one object and returns a UnityEngine.Camera.
 */
namespace XLua
{
    public delegate UnityEngine.Camera __XLua_Gen_Delegate60(object p0);
}
