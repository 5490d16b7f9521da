/*
 * Declares a void delegate that takes action, info and name objects, an integer maxLevel and a
 * bool isMeetBool.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate662(object p0, object action, object info, object strName, int maxLevel, bool isMeetBool);
}
