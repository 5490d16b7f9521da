/*
 * Declares a delegate that takes an object and two DateTime values, and returns an integer.
 */
using System;


namespace XLua
{
    public delegate int __XLua_Gen_Delegate524(object p0, System.DateTime DateTime1, System.DateTime DateTime2);
}
