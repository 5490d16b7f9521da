/*
 * Declares a delegate that takes one object and returns a list of integers.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<int> __XLua_Gen_Delegate452(object p0);
}
