/*
 * Declares a void delegate that takes two objects, integers nWeekIndex and nState, and a bool.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate504(object p0, object trans, int nWeekIndex, int nState, bool isActiveBool);
}
