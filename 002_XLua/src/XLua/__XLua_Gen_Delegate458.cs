/*
 * Declares a delegate that takes one object and returns a list of UtilItemParam values.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<UtilItemParam> __XLua_Gen_Delegate458(object p0);
}
