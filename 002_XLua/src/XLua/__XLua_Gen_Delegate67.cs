/*
 * Declares a delegate that takes one object and returns a UnityEngine.Bounds.
 */
using UnityEngine;


namespace XLua
{
    public delegate UnityEngine.Bounds __XLua_Gen_Delegate67(object p0);
}
