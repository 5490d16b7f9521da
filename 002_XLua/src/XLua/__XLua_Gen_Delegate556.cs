/*
 * Declares a void delegate that takes an object and a System.DateTime.
 */
using System;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate556(object p0, System.DateTime dateTime);
}
