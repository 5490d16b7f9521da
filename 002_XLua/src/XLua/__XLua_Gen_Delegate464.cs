/*
 * Declares a delegate that takes two objects and returns a list of string-to-integer dictionaries.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, int>> __XLua_Gen_Delegate464(object p0, object param);
}
