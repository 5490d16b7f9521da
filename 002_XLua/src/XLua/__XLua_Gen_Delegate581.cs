/*
 * Declares a delegate that takes one object and returns a list of UILabel.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<UILabel> __XLua_Gen_Delegate581(object p0);
}
