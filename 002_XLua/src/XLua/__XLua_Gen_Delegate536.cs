/*
 * Declares a delegate that takes an object and integers leftWidth and rightWidth, and returns a
 * float.
 */
using UnityEngine;


namespace XLua
{
    public delegate float __XLua_Gen_Delegate536(object p0, int leftWidth, int rightWidth);
}
