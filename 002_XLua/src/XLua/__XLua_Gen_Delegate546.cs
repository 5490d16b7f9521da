/*
 * Declares a void delegate that takes an object, an integer lv, a DBVector2 posLock and a posInfo
 * object.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate546(object p0, int lv, DBVector2 posLock, object posInfo);
}
