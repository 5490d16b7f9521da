/*
 * Declares a delegate that takes an object, a Vector3 direction and floats x and y, and returns a
 * GameObject.
 */
namespace XLua
{
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate48(object p0, UnityEngine.Vector3 myDir, float x, float y);
}
