/*
 * Declares a void delegate that takes an object, an integer Type, and bools named None and
 * isBetter.
 */
using System;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate545(object p0, int Type, bool None, bool isBetter);
}
