/*
 * Declares a delegate that takes one object and returns a dictionary from string keys to integers.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.Dictionary<string, int> __XLua_Gen_Delegate454(object p0);
}
