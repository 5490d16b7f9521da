/*
 * Declares a void delegate that takes an object, a Vector3 target and a float duration.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate523(object p0, UnityEngine.Vector3 target, float duration);
}
