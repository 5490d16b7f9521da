/*
 * Declares a delegate that takes one object and returns a list of InterMsg.InterItem.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<InterMsg.InterItem> __XLua_Gen_Delegate509(object p0);
}
