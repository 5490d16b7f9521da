/*
 * Declares a delegate that takes an object and an integer job, and returns a list of integers.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<int> __XLua_Gen_Delegate659(object p0, int job);
}
