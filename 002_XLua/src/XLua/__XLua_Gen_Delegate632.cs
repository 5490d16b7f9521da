/*
 * Declares a delegate that takes an object and a UnityEngine.Color, and returns an IEnumerator.
 */
using UnityEngine;


namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate632(object p0, UnityEngine.Color color);
}
