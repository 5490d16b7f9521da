/*
 * Declares a delegate that takes an object and a Vector2 screenPos, and returns a float.
 */
using UnityEngine;


namespace XLua
{
    public delegate float __XLua_Gen_Delegate65(object p0, UnityEngine.Vector2 screenPos);
}
