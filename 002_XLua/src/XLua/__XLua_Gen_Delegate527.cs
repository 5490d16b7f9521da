/*
 * Declares a delegate that takes one object and returns a list of InterMsg.InterGuild.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<InterMsg.InterGuild> __XLua_Gen_Delegate527(object p0);
}
