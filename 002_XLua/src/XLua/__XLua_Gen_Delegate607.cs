/*
 * Declares a void delegate that takes an object and two DateTime values, startDT and endDT.
 */
using System;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate607(object p0, System.DateTime startDT, System.DateTime endDT);
}
