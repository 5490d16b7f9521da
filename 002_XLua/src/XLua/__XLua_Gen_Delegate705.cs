/*
 * Declares a void delegate that takes an object, a parent object and a DBVector2 arr.
 */
using UnityEngine;


namespace XLua
{
    public delegate void __XLua_Gen_Delegate705(object p0, object parent, DBVector2 arr);
}
