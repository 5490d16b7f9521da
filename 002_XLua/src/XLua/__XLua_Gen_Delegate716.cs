/*
 * Declares a void delegate that takes an object, a Color, a bool isAll and a UILabel.Effect style.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate716(object p0, UnityEngine.Color cor, bool isAll, UILabel.Effect effStyle);
}
