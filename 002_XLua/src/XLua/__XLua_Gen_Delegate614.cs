/*
 * Declares a delegate that takes one object and returns a string array.
 */
using UnityEngine;


namespace XLua
{
    public delegate string[] __XLua_Gen_Delegate614(object p0);
}
