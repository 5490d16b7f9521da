/*
 * Declares a void delegate that takes an object, obj, a float duration, a Vector3 to and a
 * UITweener.Style.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate708(object p0, object obj, float duration, UnityEngine.Vector3 to, UITweener.Style style);
}
