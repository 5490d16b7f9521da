/*
 * Declares a void delegate that takes an object, obj, a float duration, a target transform object
 * and a finish callback.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate707(object p0, object obj, float duration, object toTrans, object finishback);
}
