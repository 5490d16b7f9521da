/*
 * Declares a delegate that takes an object and integers ringType, from and to, and returns an
 * integer dictionary.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.Dictionary<int, int> __XLua_Gen_Delegate700(object p0, int ringType, int from, int to);
}
