/*
 * Declares a delegate that takes one object and returns a dictionary mapping each integer key to
 * an integer list.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> __XLua_Gen_Delegate453(object p0);
}
