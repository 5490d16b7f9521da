/*
 * Declares a delegate that takes two objects and returns an integer-to-long dictionary.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.Dictionary<int, long> __XLua_Gen_Delegate573(object p0, object list);
}
