/*
 * Declares a delegate that takes one object and returns a list of UnityEngine.GameObject.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<UnityEngine.GameObject> __XLua_Gen_Delegate582(object p0);
}
