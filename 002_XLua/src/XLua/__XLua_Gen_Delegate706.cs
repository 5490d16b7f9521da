/*
 * Declares a delegate that takes an object, a float time and an effect object, and returns an
 * IEnumerator.
 */
using System.Collections.Generic;
using UnityEngine;


namespace XLua
{
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate706(object p0, float time, object effect);
}
