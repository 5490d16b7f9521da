/*
 * Declares a void delegate that takes an object, a UnityEngine.Color cor and a bool isAll.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate715(object p0, UnityEngine.Color cor, bool isAll);
}
