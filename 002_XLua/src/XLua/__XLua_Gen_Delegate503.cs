/*
 * Declares a void delegate that takes three objects and two Vector3 values, a local position and a
 * local scale.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate503(object p0, object parent, object idnum, UnityEngine.Vector3 mLocalPos, UnityEngine.Vector3 mLocalScale);
}
