/*
 * Declares a delegate that takes one object and returns a UnityEngine.Object.
 */
using System;


namespace XLua
{
    public delegate UnityEngine.Object __XLua_Gen_Delegate51(object p0);
}
