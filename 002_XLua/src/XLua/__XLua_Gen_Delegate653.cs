/*
 * Declares a delegate that takes two objects and returns a list of Activitywindow.DisplayInfo.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<Activitywindow.DisplayInfo> __XLua_Gen_Delegate653(object p0, object list);
}
