/*
 * Declares a delegate that takes one object and returns a UIPopupList.LegacyEvent.
 */
using UnityEngine;


namespace XLua
{
    public delegate UIPopupList.LegacyEvent __XLua_Gen_Delegate52(object p0);
}
