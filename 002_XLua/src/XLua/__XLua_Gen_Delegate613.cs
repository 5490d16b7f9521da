/*
 * Declares a delegate that takes an object and a long _key, and returns a list of strings.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<string> __XLua_Gen_Delegate613(object p0, long _key);
}
