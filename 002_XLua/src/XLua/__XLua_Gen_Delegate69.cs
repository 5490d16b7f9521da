/*
 * Declares a void delegate that takes a slider object, four float content and view measures, and a
 * bool inverted.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate69(object p0, object slider, float contentMin, float contentMax, float contentSize, float viewSize, bool inverted);
}
