/*
 * Declares a delegate that takes an object and an integer pos, and returns an integer-to-long
 * dictionary.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.Dictionary<int, long> __XLua_Gen_Delegate541(object p0, int pos);
}
