/*
 * Declares a delegate that takes two objects and returns a System.DateTime.
 */
using System;


namespace XLua
{
    public delegate System.DateTime __XLua_Gen_Delegate525(object p0, object timeStamp);
}
