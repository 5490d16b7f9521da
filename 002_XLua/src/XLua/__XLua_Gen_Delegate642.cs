/*
 * Declares a delegate that takes an object and two Vector2 values, left and right, and returns an
 * integer.
 */
using UnityEngine;


namespace XLua
{
    public delegate int __XLua_Gen_Delegate642(object p0, UnityEngine.Vector2 left, UnityEngine.Vector2 right);
}
