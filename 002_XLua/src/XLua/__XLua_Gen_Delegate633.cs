/*
 * Declares a void delegate that takes an object, three Vector3 values for position, rotation and
 * scale, and a parent.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate633(object p0, UnityEngine.Vector3 pos, UnityEngine.Vector3 rot, UnityEngine.Vector3 scale, object parent);
}
