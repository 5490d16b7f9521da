/*
 * Declares a delegate that takes one object and returns a list of InterMsg.InterTask.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<InterMsg.InterTask> __XLua_Gen_Delegate699(object p0);
}
