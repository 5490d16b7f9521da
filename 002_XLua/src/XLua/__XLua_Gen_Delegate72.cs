/*
 * Declares a delegate that takes only an integer group and returns a UIToggle.
 */
using UnityEngine;


namespace XLua
{
    public delegate UIToggle __XLua_Gen_Delegate72(int group);
}
