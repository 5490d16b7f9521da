/*
 * Declares a delegate that takes two objects, the second named modelSetting, and returns a
 * UnityEngine.Vector3.
 */
using UnityEngine;


namespace XLua
{
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate543(object p0, object modelSetting);
}
